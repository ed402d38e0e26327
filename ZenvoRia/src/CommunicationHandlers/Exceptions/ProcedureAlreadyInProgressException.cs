using System;

namespace ZenvoRia.CommunicationHandlers.Exceptions
{
    /// <summary>
    /// Exception Class for handling exception raised when attempt is made
    /// to start a communication with the IxdeZo Compact while a procedure
    /// is still in progress. Used for handling errors internally.
    /// </summary>
    internal class ProcedureAlreadyInProgressException : System.Exception
    {
        // Constructors

        public ProcedureAlreadyInProgressException() { }

        /// <summary>
        /// Carries a message naming the procedure that blocked the new request.
        /// </summary>
        public ProcedureAlreadyInProgressException(string message) : base(message) { }

        /// <summary>
        /// Keeps the underlying exception as InnerException.
        /// </summary>
        public ProcedureAlreadyInProgressException(string message, System.Exception inner) : base(message, inner) { }
    }
}
