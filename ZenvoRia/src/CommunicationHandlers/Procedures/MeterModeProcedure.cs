/*
 * Changes the meter's mode by sending one meter-mode-change frame and waiting for the single
 * reply. The frame is built once in the constructor, and Start subscribes to the serial port's
 * DataFrameReceived before sending it. The reply handler raises ProcedureError with
 * ProcedureNotRecognized on a not-acknowledge, or otherwise raises Completed with the requested
 * mode. It then unsubscribes, so only the first frame after Start is handled.
 */
using System;
using ZenvoRia.CommunicationHandlers.ProcedureSettings;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;
using ZenvoRia.MessageFrames;
using ZenvoRia.MessageFrames.SendFrames;
using ZenvoRia.MessageFrames.ReceivedFrames;

namespace ZenvoRia.CommunicationHandlers.Procedures
{
    /// <summary>
    /// Initializes a new instance of MeterModeProcedure class
    /// </summary>
    class MeterModeProcedure : Procedure
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of MeterModeProcedure class
        /// </summary>
        internal MeterModeProcedure(ISerialPort serialPort, CommunicationHandler.MeterMode meterMode) 
            : base(serialPort, CommunicationHandler.MeasurementType.Unknown) 
        {
            // The MeterModeChange frame type tags this send; the frame bytes are filled in two
            // lines below.
            _prepareMeasurementFrameHandler = new SendFrameHandler(FrameType.MeterModeChange);

            SendDataFrameBuilder dataFrameBuilder = new SendDataFrameBuilder();

            // Kept so it can be reported in the result, because the reply itself is not parsed for
            // the mode.
            _meterMode = meterMode;
            _prepareMeasurementFrameHandler.DataFrame = dataFrameBuilder.ChangeMeterModeFrame(meterMode);
        }

        #endregion Constructor

        #region Fields

        private CommunicationHandler.MeterMode _meterMode;
        private readonly SendFrameHandler _prepareMeasurementFrameHandler;
        /// <summary>
        /// Backing delegates for the overridden events; they are null when nobody has subscribed.
        /// </summary>
        private event EventHandler<ResultEventArgs> _completed;
        private event EventHandler<ProcedureErrorEventArgs> _procedureError;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Occurs when procedure has been completed
        /// </summary>
        public override event EventHandler<ResultEventArgs> Completed
        {
            add { _completed += value; }
            remove { _completed -= value; }
        }

        /// <summary>
        /// Occurs when some procedure error has been recognized
        /// </summary>
        public override event EventHandler<ProcedureErrorEventArgs> ProcedureError
        {
            add { _procedureError += value; }
            remove { _procedureError -= value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Starts procedure
        /// </summary>
        /// <exception cref="ZenvoRia.Exceptions.PATSerialPortException">Ocurs when serial port execption has occured</exception>
        public override void Start()
        {
            // Subscribing before the send means a reply that arrives quickly is not missed.
            _serialPort.DataFrameReceived += OnSerialPortDataFrameReceived;
            _serialPort.SendMessageFrame(_prepareMeasurementFrameHandler);
        }

        /// <summary>
        /// Serial port DataFrameReceived event handler
        /// </summary>
        protected override void OnSerialPortDataFrameReceived(object sender, PATSerialPortFrameEventArgs e)
        {
            Result result;
            StaticResultEventArgs staticResultEventArgs = new StaticResultEventArgs(StaticResultEventArgs.StaticResultType.MeterMode);

            // Any frame that is not a not-acknowledge counts as success; its contents are not
            // checked further.
            if (_parser.IsNotAcknowledge(e.Data))
            {
                // With no subscribers nothing is raised, but the handler still unsubscribes
                // afterwards.
                if (_procedureError != null)
                {
                    _procedureError(this, new ProcedureErrorEventArgs(ProcedureErrorEventArgs.ProcedureErrorType.ProcedureNotRecognized));
                }
            }
            else
            {
                // The reported value is the mode passed to the constructor, not one read back from
                // the meter.
                result = new Result(Parameter.MeterMode_NewMeterMode, ResultType.MeterMode, UnitType.NoUnit, _meterMode);
                staticResultEventArgs.Parameters.Add(result);

                // Fires Completed event
                if (_completed != null)
                {
                    _completed(this, staticResultEventArgs);
                }
            }

            // Unsubscribes serial port DataFrameReceived event
            _serialPort.DataFrameReceived -= OnSerialPortDataFrameReceived;
        }

        #endregion Methods
    }
}
