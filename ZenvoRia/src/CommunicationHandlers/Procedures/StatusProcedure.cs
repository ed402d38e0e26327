/*
 * Asks the device for its status once: Start attaches the reply handler and sends the status frame
 * built in the constructor. The first frame received either raises ProcedureError on NOT_ACK or is
 * parsed into a Status result and raised through Completed.
 */
using System;
using ZenvoRia.MessageFrames.SendFrames;
using ZenvoRia.CommunicationHandlers.ProcedureSettings;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;
using ZenvoRia.CommunicationHandlers;

namespace ZenvoRia.CommunicationHandlers.Procedures
{
    internal class StatusProcedure : Procedure
    {
        SendFrameHandler _frameHandler;

        #region Constructors
        internal StatusProcedure(ISerialPort serialPort)
            : base(serialPort, CommunicationHandler.MeasurementType.Unknown)
        {
            _frameHandler = new SendFrameHandler(MessageFrames.FrameType.Status);
            SendDataFrameBuilder frameBuilder = new SendDataFrameBuilder();
            // The status frame is built once and resent unchanged on every Start.
            _frameHandler.DataFrame = frameBuilder.StatusFrame();
        }
        #endregion

        #region Event Declarations
        public override event System.EventHandler<ResultEventArgs> Completed;
        public override event System.EventHandler<ResultEventArgs> StatusUpdate;
        public override event System.EventHandler<ProcedureErrorEventArgs> ProcedureError;
        #endregion

        #region Methods
        public override void Start()
        {
            // Attached before sending so that a handler is in place when the reply arrives.
            _serialPort.DataFrameReceived += new EventHandler<PATSerialPortFrameEventArgs>(OnSerialPortDataFrameReceived);
            _serialPort.SendMessageFrame(_frameHandler);
        }


        protected override void OnSerialPortDataFrameReceived(object sender, PATSerialPortFrameEventArgs e)
        {
            StaticResultEventArgs result = new StaticResultEventArgs(StaticResultEventArgs.StaticResultType.Status);

            // A NOT_ACK reply yields ProcedureNotRecognized and no parsed parameters.
            if (_parser.IsNotAcknowledge(e.Data))
            {
                if (ProcedureError != null)
                    ProcedureError(this, new ProcedureErrorEventArgs(ProcedureErrorEventArgs.ProcedureErrorType.ProcedureNotRecognized));
            }
            else
            {
                result.Parameters = _parser.Parse(StaticResultEventArgs.StaticResultType.Status, e);
                
                if (Completed != null)
                    Completed(this, result);
            }
                        
            // Detached after any reply, success or error, so one Start handles a single reply
            // frame.
            _serialPort.DataFrameReceived -= new EventHandler<PATSerialPortFrameEventArgs>(OnSerialPortDataFrameReceived);
        }  
        #endregion
    }

}
