/*
 * Sends a command frame chosen by the caller to the device and reports each received frame as an
 * ExternalAdapter static result through StatusUpdate. The frame must be assigned through Frame
 * before Start, since Start sends whatever the frame handler holds.
 */
using System;
using ZenvoRia.MessageFrames.SendFrames;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;

namespace ZenvoRia.CommunicationHandlers.Procedures
{
    internal class ExternalAdapterProcedure : Procedure
    {
        SendFrameHandler _frameHandler;
        
        /// <summary>
        /// Write-only; the value is stored directly in the frame handler created by the
        /// constructor, so assigning again replaces the frame sent on the next Start.
        /// </summary>
        public CommandFrame Frame { set { _frameHandler.DataFrame = value; } }

        internal ExternalAdapterProcedure(ISerialPort serialPort)
            : base(serialPort, CommunicationHandler.MeasurementType.Unknown)
        {
            _frameHandler = new SendFrameHandler(MessageFrames.FrameType.VariableLength);
            SendDataFrameBuilder frameBuilder = new SendDataFrameBuilder();
        }

        #region Event Declarations
        public override event System.EventHandler<ResultEventArgs> Completed;
        public override event System.EventHandler<ResultEventArgs> StatusUpdate;
        public override event System.EventHandler<ProcedureErrorEventArgs> ProcedureError;
        #endregion

        #region Methods
        public override void Start()
        {
            // Subscribing before sending means a handler is already attached when the reply
            // arrives.
            _serialPort.DataFrameReceived += new EventHandler<PATSerialPortFrameEventArgs>(OnSerialPortDataFrameReceived);
            _serialPort.SendMessageFrame(_frameHandler);
        }


        /// <summary>
        /// Each frame received while subscribed is parsed as ExternalAdapter parameters and passed
        /// on through StatusUpdate, not Completed.
        /// </summary>
        protected override void OnSerialPortDataFrameReceived(object sender, PATSerialPortFrameEventArgs e)
        {
            StaticResultEventArgs staticResult = new StaticResultEventArgs(StaticResultEventArgs.StaticResultType.ExternalAdapter);
            staticResult.Parameters = _parser.Parse(StaticResultEventArgs.StaticResultType.ExternalAdapter, e);

            if (StatusUpdate != null)
                StatusUpdate(this, staticResult);
        }  
        #endregion
    }
}
