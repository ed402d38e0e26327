/*
 * Carries each value a Parser reads as one immutable Result: the parameter it measures, its group,
 * its unit and the value boxed as object.
 */
using System;

namespace ZenvoRia.CommunicationHandlers
{
    /// <summary>
    /// One value read from the meter.
    /// </summary>
    public class Result
    {
        public Result(Parameter parameter, ResultType resultType, UnitType unitType, object value)
        {
            Parameter = parameter;
            ResultType = resultType;
            UnitType = unitType;
            Value = value;
        }

        public Parameter Parameter { get; private set; }
        public ResultType ResultType { get; private set; }
        public UnitType UnitType { get; private set; }

        /// <summary>
        /// Status values are boxed int or bool, as the procedures unbox them.
        /// </summary>
        public object Value { get; private set; }

        public override string ToString()
        {
            // A byte[] value prints as hex pairs, e.g. { 0x06, 0x21 } gives 06-21; NoUnit adds no
            // suffix, so a status prints as Status_ErrorNumber = 3.
            return Parameter + " = " + (Value is byte[] ? BitConverter.ToString((byte[])Value) : Value) + (UnitType == UnitType.NoUnit ? "" : " " + UnitType);
        }
    }

    public enum Parameter
    {
        Status_ErrorNumber, Status_MeasurementType, Status_ProcessStatus, Status_IsNewMeasurementAvailable,
        Version_Hardware, Version_Firmware, Version_SerialNumber,
        MeterMode_NewMeterMode, ExternalAdapter_Response,
        RPE_Resistance, ISUB_Current, IT_Current,
        RCDIEC_StatusError, RCDIEC_TripCurrent, RCDIEC_TripTime
    }

    public enum ResultType
    {
        Status, Version, MeterMode, ExternalAdapter, Measurement
    }

    public enum UnitType
    {
        /// <summary>
        /// Parser reports ISUB and IT in mA after dividing the µA reading by 1000, and RPE in Ohm
        /// from mΩ.
        /// </summary>
        NoUnit, Ohm, mA, ms
    }
}
