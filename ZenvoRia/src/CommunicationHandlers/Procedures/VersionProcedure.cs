using System;
using System.IO.Ports;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;
using ZenvoRia.MessageFrames;
using ZenvoRia.MessageFrames.SendFrames;

namespace ZenvoRia.CommunicationHandlers.Procedures
{
    /// <summary>
    /// Initializes a new instance of VersionProcedure class
    /// </summary>
    class VersionProcedure : Procedure
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of VersionProcedure class
        /// </summary>
        internal VersionProcedure(ISerialPort serialPort) : base(serialPort, CommunicationHandler.MeasurementType.Unknown) 
        {
            _frameHandler = new SendFrameHandler(FrameType.Version);

            SendDataFrameBuilder dataFrameBuilder = new SendDataFrameBuilder();

            _frameHandler.DataFrame = dataFrameBuilder.VersionFrame();
        }

        #endregion Constructor

        #region Fields

        private readonly SendFrameHandler _frameHandler;
        private event EventHandler<ResultEventArgs> _completed;
        private event EventHandler<ResultEventArgs> _statusUpdate;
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
        /// Occurs when procedure status has been updated
        /// </summary>
        public override event EventHandler<ResultEventArgs> StatusUpdate
        {
            add { _statusUpdate += value; }
            remove { _statusUpdate -= value; }
        }

        /// <summary>
        /// Occurs when procedure error has been recognized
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
            // The handler is subscribed before the frame is sent so that a reply arriving quickly
            // is not missed.
            _serialPort.DataFrameReceived += OnSerialPortDataFrameReceived;
            _serialPort.SendMessageFrame(_frameHandler);
        }

        /// <summary>
        /// Serial port DataFrameReceived event handler
        /// </summary>
        protected override void OnSerialPortDataFrameReceived(object sender, PATSerialPortFrameEventArgs e)
        {
            // Created before the acknowledge check but only used when the meter accepts the
            // request.
            StaticResultEventArgs staticResultEventArgs = new StaticResultEventArgs(StaticResultEventArgs.StaticResultType.Version);

            // A not-acknowledge reply means the meter rejected the version request; it is reported
            // as ProcedureNotRecognized and Completed is not raised.
            if (_parser.IsNotAcknowledge(e.Data))
            {
                if (_procedureError != null)
                {
                    _procedureError(this, new ProcedureErrorEventArgs(ProcedureErrorEventArgs.ProcedureErrorType.ProcedureNotRecognized));
                }
            }
            else
            {
                staticResultEventArgs.Parameters = _parser.Parse(StaticResultEventArgs.StaticResultType.Version, e);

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
