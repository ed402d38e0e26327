/*
 * Runs an RCD measurement over a serial port as a state machine driven by timers. Prepare or
 * Start(settings) builds a prepare-measurement frame, subscribes to received frames and schedules
 * the first stage. Each stage timer tick sends the frame that belongs to _procedureStage. Each
 * reply parses the answer, moves _procedureStage, counts failures in _retransmissionCounter and
 * schedules the next tick. Status polling goes on until the device reports process status 4 with a
 * start triggered; then the start frame is sent and the received bytes are split into 4-byte
 * status frames and 26-byte measurement frames. The run ends through Completed, or through
 * ProcedureError when an error is reported or a retry limit runs out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;
using ZenvoRia.CommunicationHandlers.ProcedureSettings;
using ZenvoRia.MessageFrames;
using ZenvoRia.MessageFrames.SendFrames;
using ZenvoRia.CommunicationHandlers.Parsers;
using System.Reflection;


namespace ZenvoRia.CommunicationHandlers.Procedures
{
    /// <summary>
    /// Both handlers share every field below. OnProcedureStageDelayTimerElapsed sends frames, and
    /// OnSerialPortDataFrameReceived decides the next stage, so a change to one stage has to be
    /// matched in both switches.
    /// </summary>
    internal class RCDIECProcedure : Procedure
    {
        /// <summary>
        /// Replaced on every Prepare or Start call. Its Mode decides the CleanUp branches: in
        /// CleanUp mode an acknowledged start completes with no result parameters, and check errors
        /// are counted and reported differently.
        /// </summary>
        private RCDIECSettings _settings;

        /// <summary>
        /// Recreated as an empty list whenever Prepare or Start begins a run while no procedure is
        /// in progress.
        /// </summary>
        public List<Result> _lastMeasurementResult;


        /// <summary>
        /// Counts failed or unanswered attempts in the current stage and is compared with the
        /// limits below; it is set back to 0 on success or when a limit trips. Example: the prepare
        /// frame is refused three times, so the counter goes 1, 2, 3; at 3 &gt;= _LPA the next tick
        /// reports MeasurementParametersCouldNotBeSet instead of sending a fourth frame. _LSABP (9)
        /// is the limit for status checks.
        /// </summary>
        private int _retransmissionCounter;

        /// <summary>
        /// The current state. Both handlers read it, and the abort check in
        /// OnSerialPortDataFrameReceived compares it with "&lt;" against
        /// StartingMeasurementInitiated, so it depends on the order of the ProcedureStage members.
        /// </summary>
        private ProcedureStage _procedureStage;
        private ManualResetEvent _checkingBufferManulaResetEvent = new ManualResetEvent(false);

        /// <summary>
        /// The pending one-shot stage timer. TriggerProcedureStage resets the old timer before it
        /// creates a new one, and the elapsed handler unsubscribes itself.
        /// </summary>
        private TimerHandler _procedureStageDelay;

        /// <summary>
        /// Set by Prepare and by a jump start. During periodic polling it makes the next tick send
        /// the prepare frame once a status reply has been seen. It is cleared when the prepare
        /// frame is acknowledged or when prepare attempts run out.
        /// </summary>
        private bool _forcePrepareMeasurementCommand;
        /// <summary>
        /// Set only when a jump start is taken up. It lets process status 4 lead to the start
        /// command. It is cleared by any real error status update, by a refused start, and when the
        /// first data frame arrives.
        /// </summary>
        private bool _triggerMeasurementStart;

        //Trial limits and delays in miliseconds

        private static int _LSABP = 9;
        /// <summary>
        /// Limit on prepare-frame attempts, checked by the stage tick for the prepare stages: three
        /// refusals end the run.
        /// </summary>
        private static int _LPA = 3;
        /// <summary>
        /// Shared limit for start-measurement attempts and for stop-measurement attempts when
        /// leaving measurement mode.
        /// </summary>
        private static int _LST = 3;
        /// <summary>
        /// Assigned to the port's PossibleTimeout before each send that expects a reply, together
        /// with the timeout and invalid-CRC callbacks.
        /// </summary>
        private static int _TSA = 500;
        /// <summary>
        /// Delay before the next tick after a not-acknowledge, an invalid CRC, or a poll in a
        /// process state that only needs waiting.
        /// </summary>
        private static int _TSD = 500;
        /// <summary>
        /// Tighter polling limit, checked only while _isJumpStarting is set and before the _LSABP
        /// check. A jump start therefore gives up after 5 counted polls instead of 9.
        /// </summary>
        private static int _LSAAP = 5;


        /// <summary>
        /// Null until the first acknowledged start, which creates it with 1000 ms. CheckBuffer
        /// restarts it on every data frame, so it fires only after a gap in the data. Other
        /// handlers check it for null; CheckBuffer does not, because it runs only in
        /// ReceivingDataInitiated, which is entered after the timer is created.
        /// </summary>
        private TimerHandler _rcdTimeoutTimer;

        /// <summary>
        /// Set by the timeout and CRC callbacks. It is read only in
        /// RetrievingAdditionalErrorInformationInitiated, where a retry returns to status polling
        /// instead of sending the read frame again.
        /// </summary>
        private bool _isRetransmitting;

        /// <summary>
        /// Collects variable-length frame data while results are received. CheckBuffer takes
        /// complete frames off its front and leaves any incomplete tail for the next frame.
        /// </summary>
        private List<byte> _dataBuffer;

        /// <summary>
        /// The last check-object error read from the device. It decides whether a periodic poll
        /// counts toward the limits and which error is reported when a limit trips. Prepare and
        /// every counted poll reset it to NoErrors.
        /// </summary>
        private ProcedureErrorEventArgs.ProcedureErrorType _savedCheckObjectError;

        /// <summary>
        /// True once a status reply that was not a not-acknowledge has been parsed since the last
        /// plain poll. The prepare frame is sent from polling only while it is true.
        /// </summary>
        private bool _wasStatusChecked;

        /// <summary>
        /// Set when a pending jump start is taken up in CheckingStatusPeriodically; cleared when
        /// the measurement completes.
        /// </summary>
        private bool _isJumpStarting;
        /// <summary>
        /// Set by Start(settings). The first polling tick with a zero counter turns it into
        /// _isJumpStarting and clears it.
        /// </summary>
        private bool _wasJumpStartOrdered;

        private bool _isCommunicationInProgress;
        /// <summary>
        /// Set when the prepare frame is acknowledged. After that, a status reply with any
        /// measurement type other than 11 ends the run with IncorrectStartupMeasurementType.
        /// </summary>
        private bool _isProcedurePrepared;

        /// <summary>
        /// Makes sure the readiness notice at process status 4 is raised once per Prepare. The
        /// first device error seen during non-zero-type polling also goes through this flag, to
        /// TriggerErrorStatusUpdate instead of SetInternalMeterError.
        /// </summary>
        private bool _wasMeasurementReadyNotificationSend;




        /// <summary>
        /// Builds the initial prepare frame by calling PrepareRCDIECMeasurementFrame directly. It
        /// does not subscribe to the port or start a timer, so nothing is sent until Prepare or
        /// Start.
        /// </summary>
        internal RCDIECProcedure(ISerialPort serialPort, RCDIECSettings settings)
            : base(serialPort, CommunicationHandler.MeasurementType.RCDIEC)
        {
            _settings = settings;
            _isProcedureInProgress = false;

            SendDataFrameBuilder dataBuilder = new SendDataFrameBuilder();
            _frameHandler = new SendFrameHandler(FrameType.PrepareMeasurement);
            _frameHandler.DataFrame = dataBuilder.PrepareRCDIECMeasurementFrame(settings);

            _dataBuffer = new List<byte>();
        }


        /// <summary>
        /// Raised with the parsed measurement parameters, or with an empty argument object when a
        /// CleanUp-mode start is acknowledged.
        /// </summary>
        public override event EventHandler<ResultEventArgs> Completed;

        public override event EventHandler<ResultEventArgs> StatusUpdate;

        /// <summary>
        /// Raised from TriggerErrorStatusUpdate for both real errors and NoErrors status updates.
        /// </summary>
        public override event EventHandler<ProcedureErrorEventArgs> ProcedureError;



        /// <summary>
        /// base.Dispose runs first. Then _isDisposing is raised, and the next stage tick sees it,
        /// sets _disposedManualResetEvent, clears the flag and sends nothing.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            _isDisposing = true;

            if (_isProcedureInProgress)
            {
                // When a procedure is running, the wait gives the pending stage timer up to 500
                // ms to see _isDisposing and signal completion.
                _disposedManualResetEvent.WaitOne(500);
            }
            // Leaves the event unsignalled for a later Dispose, whether the wait above succeeded
            // or timed out.
            _disposedManualResetEvent.Reset();
        }


        /// <summary>
        /// Sets up a new run, or updates a running one. The frame builder method is found by
        /// reflection from the measurement type. Example: type RCDIEC gives
        /// "PrepareRCDIECMeasurementFrame". If no public instance method has that name, method is
        /// null, Invoke throws, and the catch reports MeasurementParametersCouldNotBeSet.
        /// </summary>
        public override void Prepare(MeasurementSettings settings)
        {
            try
            {
                Logger.LogInfo("        Prepare: InProgress = " + _isProcedureInProgress.ToString());
                Logger.LogInfo("        RCD -  " + _procedureStage.ToString());
                // Throws InvalidCastException for settings of another type, which the catch below
                // handles.
                _settings = (RCDIECSettings)settings;

                SendDataFrameBuilder frameBuilder = new SendDataFrameBuilder();
                _frameHandler = new SendFrameHandler(FrameType.PrepareMeasurement);

                MethodInfo method = frameBuilder.GetType().GetMethod("Prepare" + settings.MeasurementType + "MeasurementFrame", BindingFlags.Instance | BindingFlags.Public);
                object[] frame = { settings };
                _frameHandler.DataFrame = (ISendDataFrame)method.Invoke(frameBuilder, frame);

                // Starts every Prepare with the readiness notice unsent, the run not yet prepared
                // and no saved check error.
                _wasMeasurementReadyNotificationSend = false;
                _isProcedurePrepared = false;
                _savedCheckObjectError = ProcedureErrorEventArgs.ProcedureErrorType.NoErrors;

                // A run in progress only gets the force flag: its polling sends the new frame on a
                // later tick, with no second subscription or timer. From idle, the run subscribes
                // to received frames and schedules the first stage after 100 ms.
                if (_isProcedureInProgress == true)
                {
                    _forcePrepareMeasurementCommand = true;
                }
                else
                {
                    _forcePrepareMeasurementCommand = true;
                    _isProcedureInProgress = true;
                    _lastMeasurementResult = new List<Result>();
                    _serialPort.DataFrameReceived += OnSerialPortDataFrameReceived;
                    TriggerProcedureStage(100);
                }

            }
            catch (Exception)
            {
                // On failure the run is disposed and marked idle before the error is raised, so a
                // later Prepare or Start begins from idle.
                Dispose();
                _isProcedureInProgress = false;
                SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.MeasurementParametersCouldNotBeSet);
            }
        }

        /// <summary>
        /// Always throws; RCD runs must use Start(MeasurementSettings).
        /// </summary>
        public override void Start()
        {
            throw new Exception("Do not use regular start method in RCD measurement.");
        }

        /// <summary>
        /// Builds the frame the same way as Prepare, but clears _isAborting and orders a jump start
        /// instead of forcing a prepare. It does not reset the readiness notice flag or the saved
        /// check error.
        /// </summary>
        public override void Start(MeasurementSettings settings)
        {
            try
            {
                _isAborting = false;
                _settings = (RCDIECSettings)settings;

                SendDataFrameBuilder frameBuilder = new SendDataFrameBuilder();
                _frameHandler = new SendFrameHandler(FrameType.PrepareMeasurement);

                MethodInfo method = frameBuilder.GetType().GetMethod("Prepare" + settings.MeasurementType + "MeasurementFrame", BindingFlags.Instance | BindingFlags.Public);
                object[] frame = { settings };
                _frameHandler.DataFrame = (ISendDataFrame)method.Invoke(frameBuilder, frame);

                _isProcedurePrepared = false;

                // While running, only the order is recorded; polling turns it into _isJumpStarting
                // on its next tick with a zero counter. From idle, it subscribes and schedules the
                // first stage after 100 ms.
                if (_isProcedureInProgress)
                {
                    _wasJumpStartOrdered = true;
                }
                else
                {
                    _wasJumpStartOrdered = true;
                    _isProcedureInProgress = true;
                    _lastMeasurementResult = new List<Result>();
                    _serialPort.DataFrameReceived += OnSerialPortDataFrameReceived;
                    TriggerProcedureStage(100);
                }
            }
            catch (Exception)
            {
                Dispose();
                _isProcedureInProgress = false;
                SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.MeasurementParametersCouldNotBeSet);
            }
        }

        /// <summary>
        /// Only raises the flag. It takes effect when the next frame arrives before the start
        /// stage, at the start-stage tick, or when a measurement result arrives.
        /// </summary>
        public override void Abort()
        {
            if (_isAborting == false)
            {
                _isAborting = true;
            }
        }


        /// <summary>
        /// Given to the port as TimeoutAction before each send. It counts a failure and reruns the
        /// current stage at once. _procedureStage is unchanged, so the same frame is sent again,
        /// after that stage's limit check.
        /// </summary>
        private void SerialPortTimeoutAction()
        {
            _retransmissionCounter++;
            _isRetransmitting = true;

            TriggerProcedureStage(0);
        }


        /// <summary>
        /// Given to the port as CRCInvalidAction. It works like the timeout action but waits _TSD
        /// before sending again.
        /// </summary>
        private void SerialPortInvalidCRCAction()
        {
            _retransmissionCounter++;
            _isRetransmitting = true;
            TriggerProcedureStage(_TSD);
        }

        /// <summary>
        /// Splits buffered data into frames. Only the byte count present on entry is looped over:
        /// the loop runs while at least 4 of those bytes remain unchecked. A recognised 4-byte
        /// status frame is removed and handled. Otherwise the front 26 bytes are taken as a
        /// measurement frame, and they are removed even if the parser rejects them. Example: 30
        /// bytes holding a status frame and then a measurement frame are checked as 4, then 26
        /// (total 30), and the loop ends at 33 &lt; 30. A 10-byte front that is not a status frame
        /// breaks out and waits for more data.
        /// </summary>
        private void CheckBuffer()
        {
            int initialSize = _dataBuffer.Count;

            // Restarts the watchdog before the size check, so even a short fragment counts as
            // activity.
            _rcdTimeoutTimer.Reset();
            _rcdTimeoutTimer.Start();

            if (_dataBuffer.Count < 4)
            {
                return;
            }
            byte[] statusResponse = new byte[4];

            byte[] measurementResponse = new byte[26];

            RCDParser parser = new RCDParser();

            List<Result> currentResults = new List<Result>();

            int checkedAmountOfData = 0;

            // Frames are handled in arrival order; a status error can end the run before a
            // measurement frame behind it is handled.
            while ((checkedAmountOfData + 3) < initialSize)
            {
                _dataBuffer.CopyTo(0, statusResponse, 0, 4);
                if (parser.IsRCDStatusResponse(statusResponse))
                {
                    _dataBuffer.RemoveRange(0, 4);

                    currentResults = parser.ParseRCDIECStatusResponse(statusResponse);
                    HandleStatusResponse(currentResults);

                    checkedAmountOfData += 4;
                }
                else
                {
                    if (_dataBuffer.Count > 25)
                    {
                        _dataBuffer.CopyTo(0, measurementResponse, 0, 26);
                        _dataBuffer.RemoveRange(0, 26);
                        checkedAmountOfData += 26;

                        if (parser.IsMeasurementResponse(measurementResponse))
                        {
                            currentResults = parser.ParseIaTaIECMeasurementResponse(measurementResponse);
                            HandleIaTaMeasurementResponse(currentResults);
                        }
                    }
                    else
                    {
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Status code 15 (NoErrors) means the measurement is still running, so the watchdog is
        /// left alone. Any other code stops the watchdog and ends the run. Code 1 is reported as
        /// ProcedureAborted and clears _isAborting; the others are mapped through
        /// SetRCDStatusError.
        /// </summary>
        private void HandleStatusResponse(List<Result> responses)
        {
            int error = (int)GetResult(responses, Parameter.RCDIEC_StatusError).Value;

            if (error != 15)
            {
                if (_rcdTimeoutTimer != null)
                {
                    _rcdTimeoutTimer.TimerElapsed -= OnRCDTimeoutTimerElapsed;
                    _rcdTimeoutTimer.Reset();
                }
                if (error == 1)
                {
                    _isProcedureStarted = false;
                    _isProcedureInProgress = false;
                    _isAborting = false;
                    SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.ProcedureAborted);
                    return;
                }

                SetRCDStatusError((IaTaRCDIECError)error);

                _isProcedureStarted = false;
                _isProcedureInProgress = false;
            }
        }

        /// <summary>
        /// Stops the watchdog and ends the run. If Abort was called during the measurement,
        /// ProcedureAborted is reported and Completed is not raised. The arguments are tagged
        /// MeasurementType.RCD.
        /// </summary>
        private void HandleIaTaMeasurementResponse(List<Result> responses)
        {
            if (_rcdTimeoutTimer != null)
            {
                _rcdTimeoutTimer.TimerElapsed -= OnRCDTimeoutTimerElapsed;
                _rcdTimeoutTimer.Reset();
            }

            ResultEventArgs args = new ResultEventArgs(CommunicationHandler.MeasurementType.RCD);
            args.Parameters = responses;

            _isProcedureStarted = false;
            _isProcedureInProgress = false;
            _isJumpStarting = false;

            if (_isAborting)
            {
                SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.ProcedureAborted);
                return;
            }

            if (Completed != null)
                Completed(this, args);

        }

        /// <summary>
        /// Raises an update only when the mapped error type differs from _statusError. Example: two
        /// watchdog timeouts in a row raise the Timeout update once.
        /// </summary>
        private void SetRCDStatusError(IaTaRCDIECError rcdError)
        {

            ProcedureErrorEventArgs args = new ProcedureErrorEventArgs(rcdError);
            if (_statusError != args.ErrorType)
            {
                _statusError = args.ErrorType;
                TriggerErrorStatusUpdate(args);
            }
        }

        /// <summary>
        /// Any error other than NoErrors withdraws a pending start, so a later process status 4
        /// will not send the start frame unless Start is called again.
        /// </summary>
        protected override void TriggerErrorStatusUpdate(ProcedureErrorEventArgs args)
        {
            if (args.ErrorType != ProcedureErrorEventArgs.ProcedureErrorType.NoErrors)
            {
                _triggerMeasurementStart = false;
            }
            if (ProcedureError != null)
                ProcedureError(this, args);
        }

        /// <summary>
        /// Schedules the next stage tick after the given delay; 0 runs it as soon as the timer
        /// fires. It is called from both handlers and from the port callbacks.
        /// </summary>
        private void TriggerProcedureStage(int delayInMiliseconds)
        {
            if (_procedureStageDelay != null)
            {
                _procedureStageDelay.Reset();
            }

            _procedureStageDelay = new TimerHandler(delayInMiliseconds, -1);
            _procedureStageDelay.TimerElapsed += OnProcedureStageDelayTimerElapsed;
            _procedureStageDelay.Start();
        }

        /// <summary>
        /// Sends the frame for the current stage. The handler unsubscribes first, so each scheduled
        /// timer triggers at most one tick. A pending Dispose is answered before anything is sent.
        /// </summary>
        private void OnProcedureStageDelayTimerElapsed(object sender, EventArgs e)
        {
            _procedureStageDelay.TimerElapsed -= OnProcedureStageDelayTimerElapsed;
            Logger.LogInfo("        RCD(T) -  " + _procedureStage.ToString());

            if (_isDisposing == true)
            {
                _disposedManualResetEvent.Set();
                _isDisposing = false;
                return;
            }

            SendDataFrameBuilder frameBuilder = new SendDataFrameBuilder();

            switch (_procedureStage)
            {
                // Unknown falls into the initial status check. After 9 counted failures (_LSABP)
                // the run ends with BeginProcedureStatusTrialsTireOut; otherwise the status frame
                // is sent again.
                case ProcedureStage.Unknown:
                case ProcedureStage.BeginProcedureStatusCheckInitiated:
                    _wasStatusChecked = false;
                    _procedureStage = ProcedureStage.BeginProcedureStatusCheckInitiated;

                    if (_retransmissionCounter >= _LSABP)
                    {
                        _retransmissionCounter = 0;
                        _isProcedureInProgress = false;
                        SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.BeginProcedureStatusTrialsTireOut);
                        break;
                    }

                    // The callbacks and timeout are set before each send, so a lost reply or bad
                    // CRC comes back into this same stage through SerialPortTimeoutAction or
                    // SerialPortInvalidCRCAction.
                    _serialPort.TimeoutAction = SerialPortTimeoutAction;
                    _serialPort.CRCInvalidAction = SerialPortInvalidCRCAction;
                    _serialPort.PossibleTimeout = _TSA;
                    _serialPort.SendMessageFrame(_statusFrameHandler);
                    break;

                // Sends the prepare frame and waits for its acknowledge. A refusal sets the stage
                // to StatusCheckFinished, which comes back here under the _LPA limit.
                case ProcedureStage.BeginProcedureStatusCheckFinished:
                case ProcedureStage.StatusCheckFinished:
                case ProcedureStage.PreparingMeasurementInitiated:          //After timeout while waiting for result of prepare measurement
                    if (_retransmissionCounter >= _LPA)
                    {
                        _retransmissionCounter = 0;
                        _forcePrepareMeasurementCommand = false;
                        _isProcedureInProgress = false;
                        SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.MeasurementParametersCouldNotBeSet);
                        break;
                    }
                    _serialPort.TimeoutAction = SerialPortTimeoutAction;
                    _serialPort.CRCInvalidAction = SerialPortInvalidCRCAction;
                    _serialPort.PossibleTimeout = _TSA;
                    _procedureStage = ProcedureStage.PreparingMeasurementInitiated;
                    _serialPort.SendMessageFrame(_frameHandler);
                    break;

                // The branches are checked in order: take up a pending jump start, send a forced
                // prepare once status is known, the jump-start limit, the general limit, and
                // finally a plain status poll.
                case ProcedureStage.CheckingStatusPeriodically:

                    if (_wasJumpStartOrdered && _retransmissionCounter == 0)
                    {
                        //Retransmission for checking status after connection while measuring is not cleared
                        _retransmissionCounter = 0;
                        _wasJumpStartOrdered = false;
                        _isJumpStarting = true;
                        _forcePrepareMeasurementCommand = true;
                        _triggerMeasurementStart = true;

                        // If a status reply was already seen, the prepare frame goes out at once,
                        // without another status poll.
                        if (_wasStatusChecked)
                        {
                            _procedureStage = ProcedureStage.PreparingMeasurementInitiated;

                            _serialPort.SendMessageFrame(_frameHandler); // prepare messklareframe
                            break;
                        }

                        // Counting rule: in CleanUp mode a poll counts only when no check error is
                        // saved; in other modes it counts unless the saved error is UIECInvalid.
                        // Example: a non-CleanUp run with UIECInvalid saved keeps polling without
                        // moving toward a limit.
                        if (_settings.Mode == RCDIECSettings.RCDIECMode.CleanUp)
                        {
                            if (_savedCheckObjectError == ProcedureErrorEventArgs.ProcedureErrorType.NoErrors)
                            {
                                _retransmissionCounter++;
                            }
                        }
                        else
                        {
                            if (_savedCheckObjectError != ProcedureErrorEventArgs.ProcedureErrorType.RCDIEC_CheckError10_UIECInvalid)
                            {
                                _retransmissionCounter++;
                            }
                        }
                        _savedCheckObjectError = ProcedureErrorEventArgs.ProcedureErrorType.NoErrors;

                        _serialPort.TimeoutAction = SerialPortTimeoutAction;
                        _serialPort.CRCInvalidAction = SerialPortInvalidCRCAction;
                        _serialPort.PossibleTimeout = _TSA;
                        _serialPort.SendMessageFrame(_statusFrameHandler);
                        break;
                    }

                    else if (_forcePrepareMeasurementCommand && _wasStatusChecked)
                    {
                        _retransmissionCounter = 0;
                        _procedureStage = ProcedureStage.PreparingMeasurementInitiated;

                        _serialPort.SendMessageFrame(_frameHandler); // prepare messklareframe
                        break;
                    }

                    // Ends a jump start after _LSAAP counted polls. In CleanUp mode
                    // _isProcedureInProgress is left set. In other modes the saved check error is
                    // reported in place of the trial error when there is one.
                    if (_retransmissionCounter >= _LSAAP && _isJumpStarting)
                    {
                        if (_settings.Mode == RCDIECSettings.RCDIECMode.CleanUp)
                        {
                            SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.PreparingProcedureStatusTrialsTireOut);
                        }
                        else
                        {
                            _isProcedureInProgress = false;
                            if (_savedCheckObjectError == ProcedureErrorEventArgs.ProcedureErrorType.NoErrors)
                            {
                                SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.PreparingProcedureStatusTrialsTireOut);
                            }
                            else
                            {
                                SetProcedureError(_savedCheckObjectError);
                            }
                        }

                        _retransmissionCounter = 0;
                        break;
                    }

                    // Same ending for the general limit of 9 counted polls, with
                    // BeginProcedureStatusTrialsTireOut as the default error.
                    if (_retransmissionCounter >= _LSABP)
                    {
                        if (_settings.Mode == RCDIECSettings.RCDIECMode.CleanUp)
                        {
                            SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.BeginProcedureStatusTrialsTireOut);
                        }
                        else
                        {
                            _isProcedureInProgress = false;
                            if (_savedCheckObjectError == ProcedureErrorEventArgs.ProcedureErrorType.NoErrors)
                            {
                                SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.BeginProcedureStatusTrialsTireOut);
                            }
                            else
                            {
                                SetProcedureError(_savedCheckObjectError);
                            }
                        }

                        _retransmissionCounter = 0;

                        break;
                    }

                    // A plain poll clears this flag, so a forced prepare waits for the reply to
                    // this new status request.
                    _wasStatusChecked = false;

                    if (_settings.Mode == RCDIECSettings.RCDIECMode.CleanUp)
                    {
                        if (_savedCheckObjectError == ProcedureErrorEventArgs.ProcedureErrorType.NoErrors)
                        {
                            _retransmissionCounter++;
                        }
                    }
                    else
                    {
                        if (_savedCheckObjectError != ProcedureErrorEventArgs.ProcedureErrorType.RCDIEC_CheckError10_UIECInvalid)
                        {
                            _retransmissionCounter++;
                        }
                    }
                    _savedCheckObjectError = ProcedureErrorEventArgs.ProcedureErrorType.NoErrors;

                    _serialPort.TimeoutAction = SerialPortTimeoutAction;
                    _serialPort.CRCInvalidAction = SerialPortInvalidCRCAction;
                    _serialPort.PossibleTimeout = _TSA;
                    _serialPort.SendMessageFrame(_statusFrameHandler);
                    break;

                // PreparingMeasurementFinished falls through to the start stage. The _LST limit is
                // checked before a requested abort, and only then is the start frame sent.
                case ProcedureStage.PreparingMeasurementFinished:

                case ProcedureStage.StartingMeasurementInitiated:
                    _procedureStage = ProcedureStage.StartingMeasurementInitiated;

                    if (_retransmissionCounter >= _LST)
                    {
                        _retransmissionCounter = 0;
                        _isProcedureInProgress = false;
                        SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.MeasurementCouldNotBeStarted);
                        break;
                    }

                    if (_isAborting == true)
                    {
                        _retransmissionCounter = 0;
                        _isProcedureInProgress = false;
                        SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.ProcedureAborted);
                        break;
                    }


                    _serialPort.TimeoutAction = SerialPortTimeoutAction;
                    _serialPort.CRCInvalidAction = SerialPortInvalidCRCAction;
                    _serialPort.PossibleTimeout = _TSA;
                    _serialPort.SendMessageFrame(_startMeasurementFrameHandler);
                    break;

                // After a timeout or bad CRC on the read request, the failure is counted and the
                // code goes back to periodic polling instead of sending the read frame again.
                case ProcedureStage.RetrievingAdditionalErrorInformationInitiated:
                    if (_isRetransmitting)
                    {
                        _isRetransmitting = false;
                        _retransmissionCounter++;
                        _procedureStage = ProcedureStage.CheckingStatusPeriodically;
                        goto case ProcedureStage.CheckingStatusPeriodically;
                    }
                    _isRetransmitting = false;
                    _serialPort.SendMessageFrame(_readMeasurementFrameHandler);

                    break;
                // Sends the stop-measurement frame used to leave measurement mode on abort; _LST
                // refusals end with MeasurementCouldNotBeProperlyAborted.
                case ProcedureStage.LeavingMeasurementModeInitiated:
                    if (_retransmissionCounter >= _LST)
                    {
                        _retransmissionCounter = 0;
                        _isProcedureInProgress = false;
                        SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.MeasurementCouldNotBeProperlyAborted);
                        break;
                    }

                    _serialPort.TimeoutAction = SerialPortTimeoutAction;
                    _serialPort.CRCInvalidAction = SerialPortInvalidCRCAction;
                    _serialPort.PossibleTimeout = _TSA;
                    _serialPort.SendMessageFrame(_stopMeasurementFrameHandler);
                    break;

                // These stages send nothing on a tick; the run then waits for a received frame or
                // for the watchdog.
                case ProcedureStage.ReturnToMonitorModeRequired:

                case ProcedureStage.ReturningToMonitorModeInitiated:

                case ProcedureStage.ReturningToMonitorModeFinished:

                case ProcedureStage.StatusCheckInitiated:

                case ProcedureStage.StartingMeasurementFinished:

                case ProcedureStage.LeavingMeasurementModeFinished:
                    break;
            }
        }

        /// <summary>
        /// Once data has arrived (_isProcedureStarted), a gap of 1000 ms is reported as a Timeout
        /// status error, the port queues are cleared and the run ends. Before any data arrives, the
        /// start is counted as failed and sent again at once through PreparingMeasurementFinished,
        /// so _LST silent starts end with MeasurementCouldNotBeStarted.
        /// </summary>
        void OnRCDTimeoutTimerElapsed(object sender, EventArgs e)
        {
            if (_isProcedureStarted == true)
            {
                SetRCDStatusError(IaTaRCDIECError.Timeout);
                if (_rcdTimeoutTimer != null)
                {
                    _rcdTimeoutTimer.TimerElapsed -= OnRCDTimeoutTimerElapsed;
                    _rcdTimeoutTimer.Reset();
                }
                _serialPort.ClearQueues();
                _isProcedureStarted = false;
                _isProcedureInProgress = false;
            }
            else
            {
                _procedureStage = ProcedureStage.PreparingMeasurementFinished;
                _retransmissionCounter++;
                TriggerProcedureStage(0);
            }
        }


        /// <summary>
        /// Every reply from the port arrives here. It is checked first against a pending abort,
        /// then handled according to the stage that sent the request.
        /// </summary>
        protected override void OnSerialPortDataFrameReceived(object sender, PATSerialPortFrameEventArgs e)
        {
            Logger.LogInfo("        RCD(R) -  " + _procedureStage.ToString());

            // An abort is handled here only before the start stage and while a run is in progress.
            // With a start triggered, the run ends: a non-CleanUp jump start leaves measurement
            // mode with a stop frame after 300 ms; otherwise ProcedureAborted is reported. Without
            // a start triggered, only the non-CleanUp jump start leaves early, and the frame is
            // otherwise handled as usual.
            if (_isAborting == true && _procedureStage < ProcedureStage.StartingMeasurementInitiated && _isProcedureInProgress == true)
            {
                if (_triggerMeasurementStart == true)
                {
                    _isRetransmitting = false;
                    _procedureStage = ProcedureStage.Unknown;
                    _isProcedureInProgress = false;
                    if (_isJumpStarting == true && _settings.Mode != RCDIECSettings.RCDIECMode.CleanUp)
                    {
                        _procedureStage = ProcedureStage.LeavingMeasurementModeInitiated;
                        TriggerProcedureStage(300);
                        return;
                    }

                    SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.ProcedureAborted);
                    return;
                }
                else
                {
                    if (_isJumpStarting == true && _settings.Mode != RCDIECSettings.RCDIECMode.CleanUp)
                    {
                        _procedureStage = ProcedureStage.LeavingMeasurementModeInitiated;
                        TriggerProcedureStage(300);
                        return;
                    }
                }
            }

            List<Result> currentResult;
            switch (_procedureStage)
            {
                #region trigger procedure after status for preparing == 2
                // Reply to the first status request. A reply that is not a not-acknowledge is
                // parsed into error number, measurement type, process status and the
                // new-measurement flag.
                case ProcedureStage.BeginProcedureStatusCheckInitiated:
                    if (!_parser.IsNotAcknowledge(e.Data))
                    {
                        _wasStatusChecked = true;
                        currentResult = _parser.Parse(StaticResultEventArgs.StaticResultType.Status, e);

                        int errorNumber = (int)GetResult(currentResult, Parameter.Status_ErrorNumber).Value;
                        int currentMeasurementType = (int)GetResult(currentResult, Parameter.Status_MeasurementType).Value;
                        int processStatus = (int)GetResult(currentResult, Parameter.Status_ProcessStatus).Value;
                        bool isNewMeasurementAvailable = (bool)GetResult(currentResult, Parameter.Status_IsNewMeasurementAvailable).Value;

                        // Any non-zero measurement type goes straight to periodic polling with the
                        // counter cleared.
                        if (currentMeasurementType != 0)
                        {
                            _retransmissionCounter = 0;
                            _procedureStage = ProcedureStage.CheckingStatusPeriodically;
                            SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors);
                            TriggerProcedureStage(300);
                            break;
                        }

                        if (currentMeasurementType == 0)
                        {
                            // With measurement type 0, an error number other than 15 ends the run
                            // with that internal meter error.
                            if (errorNumber != 15)
                            {
                                _retransmissionCounter = 0;
                                _procedureStage = ProcedureStage.Unknown;
                                _isProcedureInProgress = false;
                                SetInternalMeterError((CommunicationHandler.MeterInternalErrorType)errorNumber);
                                break;
                            }

                            // Process status below 14 counts a retry and repeats the status check
                            // after 300 ms. During a jump start it reports NoErrors with the
                            // Starting state; otherwise it reports the monitor status for the
                            // Preparing state.
                            if (processStatus < 14)
                            {
                                _retransmissionCounter++;
                                _procedureStage = ProcedureStage.Unknown;

                                if (_wasJumpStartOrdered || _isJumpStarting)
                                {
                                    SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors, CommunicationHandler.ProcedureState.Starting);
                                }
                                else
                                {
                                    SetMeterMonitorStatusError((CommunicationHandler.MeterMonitorStatus)processStatus, CommunicationHandler.ProcedureState.Preparing);

                                }
                                TriggerProcedureStage(300);
                                break;
                            }

                            // With no new measurement yet, a retry is counted and the check
                            // repeats. A NoErrors update is raised only when no jump start is
                            // ordered or running.
                            if (isNewMeasurementAvailable == false)
                            {
                                _retransmissionCounter++;
                                _procedureStage = ProcedureStage.Unknown;

                                if ((_wasJumpStartOrdered || _isJumpStarting) == false)
                                {
                                    SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors);
                                }

                                TriggerProcedureStage(300);
                                break;
                            }


                            //Measurement result is ready to read
                            _retransmissionCounter = 0;
                            _procedureStage = ProcedureStage.CheckingStatusPeriodically;
                            SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors);
                            TriggerProcedureStage(300);
                            break;
                        }

                        else
                        {
                            _retransmissionCounter = 0;
                            _procedureStage = ProcedureStage.CheckingStatusPeriodically;
                            SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors);
                            TriggerProcedureStage(300);
                            break;
                        }
                    }
                    // A not-acknowledge counts a retry and repeats the status check after _TSD.
                    _retransmissionCounter++;
                    _procedureStage = ProcedureStage.Unknown;
                    SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors);
                    TriggerProcedureStage(_TSD);
                    break;


                #endregion
                #region after waiting for prepare frame to be send
                // A refused prepare goes to StatusCheckFinished, so the next tick sends the
                // prepare frame again under the _LPA limit. An acknowledge marks the run prepared,
                // clears the force flag and resumes polling after 500 ms.
                case ProcedureStage.PreparingMeasurementInitiated:
                    if (_parser.IsAcknowledge(e.Data) == false)
                    {
                        _retransmissionCounter++;
                        _procedureStage = ProcedureStage.StatusCheckFinished;
                        TriggerProcedureStage(_TSD);
                    }
                    else
                    {
                        _retransmissionCounter = 0;
                        _isProcedurePrepared = true;
                        _forcePrepareMeasurementCommand = false;
                        _procedureStage = ProcedureStage.CheckingStatusPeriodically;
                        TriggerProcedureStage(500);
                    }
                    break;
                #endregion

                #region after receiving envelope during cotinuous status checking
                // Reply to a periodic status poll; the same four fields are read as in the first
                // check.
                case ProcedureStage.CheckingStatusPeriodically:
                    if (!_parser.IsNotAcknowledge(e.Data))
                    {
                        _wasStatusChecked = true;
                        currentResult = _parser.Parse(StaticResultEventArgs.StaticResultType.Status, e);

                        int errorNumber = (int)GetResult(currentResult, Parameter.Status_ErrorNumber).Value;
                        int currentMeasurementType = (int)GetResult(currentResult, Parameter.Status_MeasurementType).Value;
                        int processStatus = (int)GetResult(currentResult, Parameter.Status_ProcessStatus).Value;
                        bool isNewMeasurementAvailable = (bool)GetResult(currentResult, Parameter.Status_IsNewMeasurementAvailable).Value;

                        // After the prepare acknowledge, any measurement type other than 11 ends
                        // the run.
                        if (currentMeasurementType != 11 && _isProcedurePrepared == true)
                        {
                            _retransmissionCounter = 0;
                            _procedureStage = ProcedureStage.Unknown;
                            _isProcedureInProgress = false;
                            SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.IncorrectStartupMeasurementType);
                            break;
                        }

                        // Measurement type 0 is handled as in the first check, except that low
                        // process status and a missing new measurement do not count a retry here.
                        if (currentMeasurementType == 0)
                        {
                            if (errorNumber != 15)
                            {
                                _retransmissionCounter = 0;
                                _procedureStage = ProcedureStage.Unknown;
                                _isProcedureInProgress = false;
                                SetInternalMeterError((CommunicationHandler.MeterInternalErrorType)errorNumber);
                                break;
                            }


                            if (processStatus < 14)
                            {
                                _procedureStage = ProcedureStage.Unknown;

                                if (_wasJumpStartOrdered || _isJumpStarting)
                                {
                                    SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors, CommunicationHandler.ProcedureState.Starting);
                                }
                                else
                                {
                                    SetMeterMonitorStatusError((CommunicationHandler.MeterMonitorStatus)processStatus, CommunicationHandler.ProcedureState.Preparing);

                                }
                                TriggerProcedureStage(300);
                                break;
                            }

                            if (isNewMeasurementAvailable == false)
                            {

                                _procedureStage = ProcedureStage.Unknown;

                                if ((_wasJumpStartOrdered || _isJumpStarting) == false)
                                {
                                    SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors);
                                }

                                TriggerProcedureStage(300);
                                break;
                            }

                            //Measurement result is ready to read
                            _retransmissionCounter = 0;
                            _procedureStage = ProcedureStage.CheckingStatusPeriodically;
                            SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors);
                            TriggerProcedureStage(300);
                            break;
                        }
                        else 
                        {
                            // A device error ends the run. The first time in a Prepare it is
                            // raised through TriggerErrorStatusUpdate and the notice flag is set;
                            // after that it goes through SetInternalMeterError.
                            if (errorNumber != 15)
                            {
                                _isProcedureInProgress = false;
                                _retransmissionCounter = 0;

                                if (_wasMeasurementReadyNotificationSend == false)
                                {
                                    _wasMeasurementReadyNotificationSend = true;
                                    TriggerErrorStatusUpdate(new ProcedureErrorEventArgs((CommunicationHandler.MeterInternalErrorType)errorNumber));
                                    break;
                                }
                                SetInternalMeterError((CommunicationHandler.MeterInternalErrorType)errorNumber);
                                break;
                            }

                            // Process status 2 only keeps polling after _TSD.
                            if (processStatus == 2)
                            {
                                SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors);
                                TriggerProcedureStage(_TSD);
                                break;
                            }

                            // Process status 3 with a new measurement reads the additional error
                            // information after 300 ms; without one it keeps polling.
                            if (processStatus == 3)
                            {
                                if (isNewMeasurementAvailable == true)
                                {
                                    _procedureStage = ProcedureStage.RetrievingAdditionalErrorInformationInitiated;
                                    TriggerProcedureStage(300);
                                    break;
                                }

                                TriggerProcedureStage(_TSD);
                                break;
                            }

                            // Process status 4 goes on to the start command only when a start
                            // has been triggered. Otherwise readiness is announced once, and polling
                            // goes on until a start is triggered.
                            if (processStatus == 4)
                            {
                                if (_triggerMeasurementStart == true)
                                {
                                    _retransmissionCounter = 0;
                                    _procedureStage = ProcedureStage.PreparingMeasurementFinished;
                                    SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors);

                                    TriggerProcedureStage(500);
                                    break;
                                }

                                if (_wasMeasurementReadyNotificationSend == false)
                                {
                                    _retransmissionCounter = 0;
                                    _wasMeasurementReadyNotificationSend = true;
                                    TriggerErrorStatusUpdate(new ProcedureErrorEventArgs(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors));

                                    TriggerProcedureStage(400);
                                    break;
                                }

                                _retransmissionCounter = 0;
                                SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors);

                                TriggerProcedureStage(500);
                                break;
                            }

                            // Any other process status keeps polling after _TSD with a NoErrors
                            // update.
                            SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors);
                            TriggerProcedureStage(_TSD);

                            break;
                        }

                    }
                    // A not-acknowledge during polling repeats the poll after 400 ms without
                    // counting a retry.
                    TriggerProcedureStage(400);

                    break;
                #endregion

                #region after "prepare measurement"'s result
                // A refused start counts a retry, drops the start trigger and goes back to
                // PreparingMeasurementFinished, so the tick resends the start frame under the _LST
                // limit.
                case ProcedureStage.StartingMeasurementInitiated:
                    if (!_parser.IsAcknowledge(e.Data))
                    {
                        _retransmissionCounter++;
                        _procedureStage = ProcedureStage.PreparingMeasurementFinished;
                        _triggerMeasurementStart = false;
                        SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors);
                        TriggerProcedureStage(500);
                    }
                    else
                    {
                        // In CleanUp mode the acknowledged start finishes the run, and Completed
                        // is raised without result parameters.
                        if (_settings.Mode == RCDIECSettings.RCDIECMode.CleanUp)
                        {
                            if (_rcdTimeoutTimer != null)
                            {
                                _rcdTimeoutTimer.TimerElapsed -= OnRCDTimeoutTimerElapsed;
                                _rcdTimeoutTimer.Reset();
                            }

                            ResultEventArgs args = new ResultEventArgs(CommunicationHandler.MeasurementType.RCD);

                            _isProcedureStarted = false;
                            _isProcedureInProgress = false;
                            _isJumpStarting = false;

                            if (Completed != null)
                                Completed(this, args);
                            break;
                        }

                        // Otherwise results are awaited. Any old watchdog is unhooked and replaced
                        // by a new 1000 ms one, which also covers the case where no data arrives
                        // at all.
                        _procedureStage = ProcedureStage.ReceivingDataInitiated;
                        if (_rcdTimeoutTimer != null)
                        {
                            _rcdTimeoutTimer.TimerElapsed -= OnRCDTimeoutTimerElapsed;
                            _rcdTimeoutTimer.Reset();
                        }

                        _rcdTimeoutTimer = new TimerHandler(1000, -1);
                        _rcdTimeoutTimer.TimerElapsed += OnRCDTimeoutTimerElapsed;
                        _rcdTimeoutTimer.Start();
                    }
                    break;
                #endregion

                #region after stop measurement command
                // A refused stop frame counts a retry and resends it after 500 ms under the _LST
                // limit. An acknowledge finishes the abort and reports ProcedureAborted.
                case ProcedureStage.LeavingMeasurementModeInitiated:
                    if (_parser.IsAcknowledge(e.Data) == false)
                    {
                        _retransmissionCounter++;
                        _procedureStage = ProcedureStage.LeavingMeasurementModeInitiated;
                        TriggerProcedureStage(500);
                    }
                    else
                    {
                        _isRetransmitting = false;
                        _isAborting = false;
                        _isProcedureInProgress = false;
                        SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.ProcedureAborted);
                    }
                    break;
                #endregion

                #region read measurement result
                // Each data frame clears the counter, drops the start trigger and marks the
                // measurement started, which changes how the watchdog reacts. Only variable-length
                // frame data is buffered, but CheckBuffer still runs so the watchdog restarts.
                case ProcedureStage.ReceivingDataInitiated:

                    _retransmissionCounter = 0;

                    _triggerMeasurementStart = false;
                    _isProcedureStarted = true;

                    if (e.Type == FrameType.VariableLength)
                    {
                        _dataBuffer.AddRange(e.Data);
                    }

                    CheckBuffer();

                    break;
                #endregion

                #region after retrieving additional error information

                // The reply to the read request is parsed into a check-object error and saved, so
                // the next periodic poll can use it for counting and reporting.
                case ProcedureStage.RetrievingAdditionalErrorInformationInitiated:
                    if (!_parser.IsNotAcknowledge(e.Data))
                    {
                        _procedureStage = ProcedureStage.RetrievingAdditionalErrorInformationFinished;
                        
                        RCDParser innerParser = new RCDParser();

                        ProcedureErrorEventArgs.ProcedureErrorType response = innerParser.ParseRCDIECInitError(e.Data);
                        _savedCheckObjectError = response;

                        // No check error counts as the readiness notice. A triggered start goes to
                        // the start stage after 300 ms; otherwise polling resumes.
                        if (response == ProcedureErrorEventArgs.ProcedureErrorType.RCDIEC_CheckError0_NoErrors)
                        {
                            SetProcedureError(ProcedureErrorEventArgs.ProcedureErrorType.NoErrors);

                            _wasMeasurementReadyNotificationSend = true;

                            if (_triggerMeasurementStart)
                            {
                                _retransmissionCounter = 0;
                                _procedureStage = ProcedureStage.PreparingMeasurementFinished;
                                TriggerProcedureStage(300);
                                break;
                            }

                            _procedureStage = ProcedureStage.CheckingStatusPeriodically;
                            TriggerProcedureStage(300);
                            break;
                        }

                        // CleanUp mode reports any check error; other modes report only
                        // UIECInvalid. Both then resume polling.
                        if (_settings.Mode == RCDIECSettings.RCDIECMode.CleanUp)
                        {
                            SetProcedureError(response);
                        }
                        else
                        {
                            if (response == ProcedureErrorEventArgs.ProcedureErrorType.RCDIEC_CheckError10_UIECInvalid)
                            {
                                SetProcedureError(response);
                            }
                        }

                        _procedureStage = ProcedureStage.CheckingStatusPeriodically;
                        TriggerProcedureStage(300);
                        break;
                    }
                    // A not-acknowledge counts a retry and goes back to polling.
                    _retransmissionCounter++;
                    _procedureStage = ProcedureStage.CheckingStatusPeriodically;
                    TriggerProcedureStage(300);

                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Status error codes from the 4-byte status frame handled in HandleStatusResponse: 15
        /// means the measurement goes on, and 1 is reported as ProcedureAborted. Timeout is raised
        /// by the watchdog in OnRCDTimeoutTimerElapsed.
        /// </summary>
        internal enum IaTaRCDIECError
        {
            E00_MeasurementError = 0,
            E01_Aborted = 1,
            E02_Overheated = 2,
            E03_ServiceRequired = 3,
            E04_ServiceRequired = 4,
            E05_MeasurementErrorIaTa = 5,
            E06_MeasurementErrorIaTa = 6,
            E07_MeasurementErrorIaTa = 7,
            E08_MeasurementErrorIaTa = 8,
            E09_MeasurementErrorIaTa = 9,
            E10_MeasurementError = 10,
            E11_MeasurementError = 11,
            E12_MeasurementError = 12,
            E13_MeasurementError = 13,
            E14_MeasurementError = 14,
            NoErrors = 15, 

            Timeout = 0xFF
        }
    }
}
