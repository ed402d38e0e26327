/*
 * Continuous procedure for IT measurements that adds only a constructor taking ITSettings, so its
 * sending and receiving come from ContinuousProcedure.
 */
using ZenvoRia.MessageFrames.SendFrames;
using ZenvoRia.CommunicationHandlers.ProcedureSettings;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;

namespace ZenvoRia.CommunicationHandlers.Procedures
{
    internal class ITProcedure : ContinuousProcedure
    {
        #region Constructors
        public ITProcedure(ISerialPort serialPort, ITSettings settings)
            : base(serialPort, settings)
        {
            // Keeps the ITSettings in the shared _settings field after the base constructor has
            // run.
            _settings = settings;
        }
        #endregion
    }
}
