using System;
using System.Collections.Generic;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;
using ZenvoRia.CycleRedundancyCheck;

namespace ZenvoRia.CommunicationHandlers.Parsers
{
    /// <summary>
    /// Reads the meter's replies: ACK [0x06 CRC], NOT_ACK [0x21 CRC], status, version, read and
    /// external adapter replies. Multi-byte numbers are sent high byte first.
    /// </summary>
    internal class Parser
    {
        internal const byte Acknowledge = 0x06, NotAcknowledge = 0x21;

        public bool IsAcknowledge(byte[] data)
        {
            return data.Length == 3 && data[0] == Acknowledge && CRC.Check(data);
        }

        public bool IsNotAcknowledge(byte[] data)
        {
            return data.Length >= 3 && data[0] == NotAcknowledge && CRC.Check(new byte[] { data[0], data[1], data[2] });
        }

        /// <summary>
        /// Status [0x53 error process-type process-status new-result CRC]; version [0x56 hardware
        /// firmware-major firmware-minor serial(4) CRC]; an external adapter reply is kept as it came.
        /// </summary>
        public List<Result> Parse(StaticResultEventArgs.StaticResultType type, PATSerialPortFrameEventArgs e)
        {
            byte[] d = e.Data;
            List<Result> results = new List<Result>();
            switch (type)
            {
                case StaticResultEventArgs.StaticResultType.Status:
                    results.Add(new Result(Parameter.Status_ErrorNumber, ResultType.Status, UnitType.NoUnit, (int)d[1]));
                    results.Add(new Result(Parameter.Status_MeasurementType, ResultType.Status, UnitType.NoUnit, (int)d[2]));
                    results.Add(new Result(Parameter.Status_ProcessStatus, ResultType.Status, UnitType.NoUnit, (int)d[3]));
                    results.Add(new Result(Parameter.Status_IsNewMeasurementAvailable, ResultType.Status, UnitType.NoUnit, d[4] != 0));
                    break;
                case StaticResultEventArgs.StaticResultType.Version:
                    results.Add(new Result(Parameter.Version_Hardware, ResultType.Version, UnitType.NoUnit, (int)d[1]));
                    results.Add(new Result(Parameter.Version_Firmware, ResultType.Version, UnitType.NoUnit, d[2] + "." + d[3]));
                    results.Add(new Result(Parameter.Version_SerialNumber, ResultType.Version, UnitType.NoUnit, ToInt(d, 4)));
                    break;
                case StaticResultEventArgs.StaticResultType.ExternalAdapter:
                    results.Add(new Result(Parameter.ExternalAdapter_Response, ResultType.ExternalAdapter, UnitType.NoUnit, d));
                    break;
            }
            return results;
        }

        /// <summary>
        /// Read reply of a continuous measurement [0x52 type state value(4) CRC]: state 1 once the
        /// meter has finished; the value is in mΩ for RPE and µA for ISUB and IT.
        /// </summary>
        public List<Result> ParseMeasurement(byte[] d, out bool isFinished)
        {
            isFinished = d[2] == 1;
            int value = ToInt(d, 3);
            List<Result> results = new List<Result>();
            switch ((CommunicationHandler.MeasurementType)d[1])
            {
                case CommunicationHandler.MeasurementType.RPE:
                    results.Add(new Result(Parameter.RPE_Resistance, ResultType.Measurement, UnitType.Ohm, value / 1000.0));
                    break;
                case CommunicationHandler.MeasurementType.ISUB:
                    results.Add(new Result(Parameter.ISUB_Current, ResultType.Measurement, UnitType.mA, value / 1000.0));
                    break;
                case CommunicationHandler.MeasurementType.IT:
                    results.Add(new Result(Parameter.IT_Current, ResultType.Measurement, UnitType.mA, value / 1000.0));
                    break;
            }
            return results;
        }

        internal static int ToInt(byte[] d, int index)
        {
            return (d[index] << 24) | (d[index + 1] << 16) | (d[index + 2] << 8) | d[index + 3];
        }
    }
}
