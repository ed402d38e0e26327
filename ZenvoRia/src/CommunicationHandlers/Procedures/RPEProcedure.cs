using System;
using ZenvoRia.MessageFrames;
using ZenvoRia.MessageFrames.ReceivedFrames;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;
using ZenvoRia.CommunicationHandlers.ProcedureSettings;

namespace ZenvoRia.CommunicationHandlers.Procedures
{
    /// <summary>
    /// Represents the Repeater Procedure, uses a ContinuousProcedure to actually represent the RDP
    /// </summary>
    internal class RPEProcedure : ContinuousProcedure
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the RPEProcedure class
        /// </summary>
        /// <param name="serialPort">The Object for the serial port reference</param>
        /// <param name="settings">The Settings object to use</param>
        public RPEProcedure(ISerialPort serialPort, RPESettings settings)
            : base(serialPort, settings)
        {
            // Keeps the settings as RPESettings in the base field, after the base constructor has
            // already run with the same object.
            _settings = settings;
        }
    
        #endregion


    }
}
