using System;

namespace ZenvoRia.CommunicationHandlers.Exceptions
{
    /// <summary>
    /// Exception Class for when an invalid procedure setting is provided 
    /// to the IxdeZo Connect, for exporting procedure data.
    /// </summary>
    internal class InvalidProcedureSettingsException : System.Exception
    {
        // Constructors
        public InvalidProcedureSettingsException() { }

        /// <summary>
        /// Carries a message describing which procedure setting was rejected.
        /// </summary>
        public InvalidProcedureSettingsException(string message) : base(message) { }

        /// <summary>
        /// Keeps the underlying exception as InnerException.
        /// </summary>
        public InvalidProcedureSettingsException(string message, System.Exception inner) : base(message, inner) { }
    }
}
