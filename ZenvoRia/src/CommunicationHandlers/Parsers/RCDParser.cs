/*
 * Recognises and decodes the RCD test frames. Status and measurement frames are identified by
 * their first byte and a CRC over the whole array, then read by position. The check reply's code
 * byte is mapped to a procedure error type. Multi-byte numbers are read high byte first through
 * Parser.ToInt.
 */
using System.Collections.Generic;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;
using ZenvoRia.CycleRedundancyCheck;

namespace ZenvoRia.CommunicationHandlers.Parsers
{
    /// <summary>
    /// Reads the RCD frames: the 4-byte status [0x73 code CRC] and the 26-byte result [0x49 Ia(4, in
    /// 0.1 mA) Ta(4, in ms) IΔn(4, in mA) phase mode 0(9) CRC] of the data stream, and the check-object
    /// reply [0x52 type code ULN(4) CRC] to the read request.
    /// </summary>
    internal class RCDParser
    {
        internal const byte StatusMarker = 0x73, MeasurementMarker = 0x49;

        public bool IsRCDStatusResponse(byte[] data)
        {
            return data[0] == StatusMarker && CRC.Check(data);
        }

        public List<Result> ParseRCDIECStatusResponse(byte[] data)
        {
            // The status code is handed on as a raw integer from byte 1, without mapping it to an
            // enum.
            return new List<Result> { new Result(Parameter.RCDIEC_StatusError, ResultType.Status, UnitType.NoUnit, (int)data[1]) };
        }

        public bool IsMeasurementResponse(byte[] data)
        {
            return data[0] == MeasurementMarker && CRC.Check(data);
        }

        public List<Result> ParseIaTaIECMeasurementResponse(byte[] data)
        {
            // Ia arrives in tenths of a milliampere, so 175 (0x000000AF) becomes 17.5 mA; Ta from
            // bytes 5 to 8 stays in whole milliseconds.
            return new List<Result>
            {
                new Result(Parameter.RCDIEC_TripCurrent, ResultType.Measurement, UnitType.mA, Parser.ToInt(data, 1) / 10.0),
                new Result(Parameter.RCDIEC_TripTime, ResultType.Measurement, UnitType.ms, Parser.ToInt(data, 5))
            };
        }

        public ProcedureErrorEventArgs.ProcedureErrorType ParseRCDIECInitError(byte[] data)
        {
            // Byte 2 of the read reply holds the check code; codes 1, 5, 6 and anything above 10
            // have no case and give RCDIEC_CheckError_Unknown. Code 0 also yields an error type,
            // so callers must tell NoErrors apart from a failure.
            switch (data[2])
            {
                case 0: return ProcedureErrorEventArgs.ProcedureErrorType.RCDIEC_CheckError0_NoErrors;
                case 2: return ProcedureErrorEventArgs.ProcedureErrorType.RCDIEC_CheckError2_ULNInvalid;
                case 3: return ProcedureErrorEventArgs.ProcedureErrorType.RCDIEC_CheckError3_fInvalid;
                case 4: return ProcedureErrorEventArgs.ProcedureErrorType.RCDIEC_CheckError4_UNPEInvalid;
                case 7: return ProcedureErrorEventArgs.ProcedureErrorType.RCDIEC_CheckError7_ULPEInvalid;
                case 8: return ProcedureErrorEventArgs.ProcedureErrorType.RCDIEC_CheckError8_Overheated;
                case 9: return ProcedureErrorEventArgs.ProcedureErrorType.RCDIEC_CheckError9_NetworkError;
                case 10: return ProcedureErrorEventArgs.ProcedureErrorType.RCDIEC_CheckError10_UIECInvalid;
                default: return ProcedureErrorEventArgs.ProcedureErrorType.RCDIEC_CheckError_Unknown;
            }
        }
    }
}
