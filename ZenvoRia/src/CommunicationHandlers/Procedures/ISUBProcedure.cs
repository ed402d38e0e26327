/*
 * Continuous procedure for ISUB measurements that adds only a constructor taking ISUBSettings, so
 * its sending and receiving come from ContinuousProcedure.
 */
using ZenvoRia.MessageFrames.SendFrames;
using ZenvoRia.CommunicationHandlers.ProcedureSettings;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;

namespace ZenvoRia.CommunicationHandlers.Procedures
{
    internal class ISUBProcedure : ContinuousProcedure
    {
        #region Constructors
        public ISUBProcedure(ISerialPort serialPort, ISUBSettings settings)
            : base(serialPort, settings)
        {
            // Keeps the ISUBSettings in the shared _settings field after the base constructor has
            // run.
            _settings = settings;
        }
        #endregion
    }
}
