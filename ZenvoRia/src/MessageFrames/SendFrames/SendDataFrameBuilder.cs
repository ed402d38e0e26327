/*
 * Turns each request into bytes: Frame takes the command byte and its parameters, appends their
 * CRC through CRC.Append and wraps the result in a CommandFrame. Procedures call the parameterless
 * builders once and reach the Prepare methods by reflection on their names.
 */
using System;
using ZenvoRia.CommunicationHandlers;
using ZenvoRia.CommunicationHandlers.ProcedureSettings;
using ZenvoRia.CycleRedundancyCheck;

namespace ZenvoRia.MessageFrames.SendFrames
{
    /// <summary>
    /// Builds the requests: a command byte, its parameters, then the CRC (see CRC). The prepare
    /// frames are found by name ("Prepare" + measurement type + "MeasurementFrame"), so each
    /// stays public and has no overload.
    /// </summary>
    internal class SendDataFrameBuilder
    {
        /// <summary>
        /// The read, version and status command bytes equal the first byte of the replies that
        /// Parser decodes for them.
        /// </summary>
        internal const byte MeterModeCommand = 0x4D, VersionCommand = 0x56, StatusCommand = 0x53, DateTimeCommand = 0x44,
            PrepareCommand = 0x50, StartCommand = 0x47, StopCommand = 0x48, ReadCommand = 0x52;

        public ISendDataFrame ChangeMeterModeFrame(CommunicationHandler.MeterMode meterMode)
        {
            return Frame(MeterModeCommand, (byte)meterMode);
        }

        public ISendDataFrame VersionFrame()
        {
            return Frame(VersionCommand);
        }

        public ISendDataFrame StatusFrame()
        {
            return Frame(StatusCommand);
        }

        public ISendDataFrame StartMeasurementFrame()
        {
            return Frame(StartCommand);
        }

        public ISendDataFrame StopMeasurementFrame()
        {
            return Frame(StopCommand);
        }

        public ISendDataFrame ReadMeasurementFrame()
        {
            return Frame(ReadCommand);
        }

        public ISendDataFrame SetCalibrationDateTimeFrame(DateTime date)
        {
            // The year goes as its offset from 2000 in one byte; each value is cut to its low 8
            // bits.
            return Frame(DateTimeCommand, (byte)(date.Year - 2000), (byte)date.Month, (byte)date.Day, (byte)date.Hour, (byte)date.Minute);
        }

        public ISendDataFrame PrepareRCDIECMeasurementFrame(RCDIECSettings settings)
        {
            // Two-byte values go high byte first: a RatedCurrent of 30 mA sends 00 1E, a Time of
            // 300 sends 01 2C; values above 65535 lose their upper bits.
            return Frame(PrepareCommand, (byte)settings.MeasurementType, (byte)settings.Mode, (byte)settings.Phase, (byte)(settings.RatedCurrent >> 8), (byte)settings.RatedCurrent);
        }

        public ISendDataFrame PrepareRPEMeasurementFrame(RPESettings settings)
        {
            return Frame(PrepareCommand, (byte)settings.MeasurementType, (byte)settings.Current, (byte)settings.Method, (byte)(settings.Time >> 8), (byte)settings.Time);
        }

        public ISendDataFrame PrepareISUBMeasurementFrame(ISUBSettings settings)
        {
            // The two zero bytes sit where RPE sends Current and Method, so every prepare body is
            // six bytes and every prepare frame eight.
            return Frame(PrepareCommand, (byte)settings.MeasurementType, 0, 0, (byte)(settings.Time >> 8), (byte)settings.Time);
        }

        public ISendDataFrame PrepareITMeasurementFrame(ITSettings settings)
        {
            return Frame(PrepareCommand, (byte)settings.MeasurementType, 0, 0, (byte)(settings.Time >> 8), (byte)settings.Time);
        }

        private static CommandFrame Frame(params byte[] body)
        {
            return new CommandFrame(CRC.Append(body));
        }
    }
}
