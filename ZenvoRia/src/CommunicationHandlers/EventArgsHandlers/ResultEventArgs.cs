using System;
using System.Collections.Generic;

namespace ZenvoRia.CommunicationHandlers.EventArgsHandlers
{
    /// <summary>
    /// The results of a measurement or of a status update.
    /// </summary>
    public class ResultEventArgs : EventArgs
    {
        public ResultEventArgs(CommunicationHandler.MeasurementType measurementType)
        {
            MeasurementType = measurementType;
            Parameters = new List<Result>();
        }

        public CommunicationHandler.MeasurementType MeasurementType { get; private set; }

        public List<Result> Parameters { get; set; }
    }
}
