/*
 * These tests drive CommunicationHandler against a SimulatedMeter, one procedure per test, and
 * check the values or error types it reports through events. xUnit builds a fresh instance per
 * test, so each test gets its own meter and handler, and Dispose releases the handler. Run
 * subscribes to Completed, StatusUpdate and ProcedureError, starts a procedure and blocks until
 * one of them ends it. Tests set meter properties such as ErrorNumber, CorruptNextReply, IsSilent
 * or MainsVoltage before Run to steer the replies.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;
using ZenvoRia.CommunicationHandlers;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;
using ZenvoRia.CommunicationHandlers.ProcedureSettings;
using ZenvoRiaMeter;
using ErrorType = ZenvoRia.CommunicationHandlers.EventArgsHandlers.ProcedureErrorEventArgs.ProcedureErrorType;

namespace ZenvoRiaTests
{
    /// <summary>
    /// Test classes whose code logs through Logger: they run after the parallel tests, alone, so their
    /// log lines do not land in another test's log, and they log to the temporary folder.
    /// </summary>
    [CollectionDefinition("Logs through Logger", DisableParallelization = true)]
    public class LoggingCollection { }

    /// <summary>
    /// Each procedure through CommunicationHandler against the simulated meter, then the error paths.
    /// </summary>
    [Collection("Logs through Logger")]
    public class CommunicationHandlerTests : IDisposable
    {
        private readonly SimulatedMeter _meter = new SimulatedMeter();
        private readonly CommunicationHandler _link;
        /// <summary>
        /// Written by the event handlers in Run and read only after the wait in Run has been
        /// released.
        /// </summary>
        private ResultEventArgs _result;
        private ErrorType? _error;

        public CommunicationHandlerTests()
        {
            // Set before the handler is built so that everything the handler logs goes to the
            // temporary folder.
            Logger.CHANGELOGPATH(Path.GetTempPath());
            _link = new CommunicationHandler(_meter);
        }

        public void Dispose()
        {
            _link.Dispose();
        }

        /// <summary>
        /// Starts a procedure and waits for its Completed event (or StatusUpdate) or its first error
        /// other than a NoErrors progress notice.
        /// </summary>
        private void Run(Action start, bool endsWithStatusUpdate = false, Action<ResultEventArgs> onUpdate = null)
        {
            ManualResetEvent done = new ManualResetEvent(false);
            // Cleared because one test may call Run several times; otherwise Value could read the
            // previous procedure's outcome.
            _result = null;
            _error = null;
            EventHandler<ResultEventArgs> completed = (sender, e) => { _result = e; done.Set(); };
            // With endsWithStatusUpdate the first update counts as the end; otherwise each update
            // goes to onUpdate, which tests use to count readings or to abort mid-measurement.
            EventHandler<ResultEventArgs> update = (sender, e) => { if (endsWithStatusUpdate) completed(sender, e); else onUpdate?.Invoke(e); };
            // NoErrors notices only report progress, so only a real error type is stored and
            // releases the wait.
            EventHandler<ProcedureErrorEventArgs> error = (sender, e) => { if (e.ErrorType != ErrorType.NoErrors) { _error = e.ErrorType; done.Set(); } };
            _link.Completed += completed;
            _link.StatusUpdate += update;
            _link.ProcedureError += error;
            // The handlers are attached before the start, so an event raised at once is still
            // caught.
            start();
            // Waits up to 10000 ms; a false return fails the test with "no answer".
            Assert.True(done.WaitOne(10000), "no answer");
            // Detached so that later events from this handler cannot overwrite the outcome of the
            // next Run in the same test.
            _link.Completed -= completed;
            _link.StatusUpdate -= update;
            _link.ProcedureError -= error;
        }

        private object Value(Parameter parameter)
        {
            Assert.Null(_error);
            // Takes the first entry whose Parameter matches; if there is none, reading Value
            // throws and the test fails.
            return _result.Parameters.Find(r => r.Parameter == parameter).Value;
        }

        [Fact]
        public void StatusIsRead()
        {
            _meter.ErrorNumber = 3;
            Run(() => _link.ReadStatus());
            // The expected int and the boxed value are compared as objects, so the value must also
            // be boxed as an int.
            Assert.Equal(3, Value(Parameter.Status_ErrorNumber));
            Assert.Equal(0, Value(Parameter.Status_MeasurementType));
            Assert.Equal(14, Value(Parameter.Status_ProcessStatus));
        }

        [Fact]
        public void VersionIsRead()
        {
            _meter.SerialNumber = 4711;
            Run(() => _link.ReadVersion());
            Assert.Equal("1.4", Value(Parameter.Version_Firmware));
            Assert.Equal(4711, Value(Parameter.Version_SerialNumber));
        }

        [Fact]
        public void MeterModeIsChanged()
        {
            Run(() => _link.ChangeMeterMode(CommunicationHandler.MeterMode.Locked1));
            Assert.Equal(CommunicationHandler.MeterMode.Locked1, Value(Parameter.MeterMode_NewMeterMode));
            // Locked1 shows up on the meter as Mode 1.
            Assert.Equal(1, _meter.Mode);
        }

        [Fact]
        public void CalibrationDateIsSetInLockedModeAndTheMeterReturnsToDefault()
        {
            DateTime date = new DateTime(2026, 3, 14, 9, 26, 0);
            Run(() => _link.SetCalibrationDate(date));
            Assert.Null(_error);
            Assert.Equal(date, _meter.CalibrationDate);
            // After the date is written, the meter is back in mode 0.
            Assert.Equal(0, _meter.Mode);
        }

        [Fact]
        public void ExternalAdapterReplyComesAsStatusUpdate()
        {
            // Passing true makes the StatusUpdate that carries the reply end the wait; the reply
            // is two leading bytes followed by the bytes that were sent.
            Run(() => _link.SendToExternalAdapter(new byte[] { 7, 8 }), true);
            Assert.Equal(new byte[] { 0x41, 2, 7, 8 }, Value(Parameter.ExternalAdapter_Response));
        }

        [Fact]
        public void ContinuousMeasurementsReturnTheValueOfTheApplianceForTheSettings()
        {
            int readings = 0;
            Run(() => _link.StartMeasurement(new RPESettings { Current = RPESettings.RPECurrent.I25A, Method = RPESettings.RPEMethod.ThreePointProbe, Time = 1 }), false, e => readings++);
            Assert.Equal(0.147, (double)Value(Parameter.RPE_Resistance), 3); // (0.12 + 0.02 lead) * (1 + 0.002 * 25)
            // Time = 1 still yields at least four status updates before Completed.
            Assert.True(readings >= 4);

            Run(() => _link.StartMeasurement(new ISUBSettings()));
            Assert.Equal(0.23, (double)Value(Parameter.ISUB_Current), 3);
            // Changed before the IT run, so the 0.1 current follows from a mains voltage of 200.
            _meter.MainsVoltage = 200;
            Run(() => _link.StartMeasurement(new ITSettings()));
            Assert.Equal(0.1, (double)Value(Parameter.IT_Current), 3);
        }

        [Fact]
        public void RCDIECTestGivesTripCurrentAndTime()
        {
            Run(() => _link.StartMeasurement(new RCDIECSettings { RatedCurrent = 30, Phase = 1 }));
            // The trip current is expected boxed as a double and the trip time as an int.
            Assert.Equal(21.0, Value(Parameter.RCDIEC_TripCurrent));
            Assert.Equal(26, Value(Parameter.RCDIEC_TripTime));
        }

        [Fact]
        public void RCDIECCleanUpCompletesWithoutValues()
        {
            Run(() => _link.StartMeasurement(new RCDIECSettings { RatedCurrent = 30, Mode = RCDIECSettings.RCDIECMode.CleanUp }));
            Assert.Null(_error);
            // A clean-up run completes with an empty parameter list.
            Assert.Empty(_result.Parameters);
        }

        [Fact]
        public void NotAcknowledgeEndsTheProcedureWithTheErrorOfItsStage()
        {
            Run(() => _link.StartMeasurement(new RPESettings { Time = 1 })); // no test current chosen
            Assert.Equal(ErrorType.MeasurementParametersCouldNotBeSet, _error);

            // Started outside Run so nothing waits on it; the 300 ms sleep lets the five-second
            // measurement get under way before the mode change is sent.
            _link.StartMeasurement(new ISUBSettings { Time = 5 });
            Thread.Sleep(300);
            Run(() => _link.ChangeMeterMode(CommunicationHandler.MeterMode.Locked1)); // refused while measuring
            Assert.Equal(ErrorType.ProcedureNotRecognized, _error);
        }

        [Fact]
        public void DamagedReplyIsReportedAsCRCError()
        {
            // Only the next reply is damaged.
            _meter.CorruptNextReply = true;
            Run(() => _link.ReadStatus());
            Assert.Equal(ErrorType.ComError_CRCIsNotCorrect, _error);
        }

        [Fact]
        public void SilentMeterIsReportedAsNotResponding()
        {
            _meter.IsSilent = true;
            Run(() => _link.ReadVersion());
            Assert.Equal(ErrorType.ComError_MeterIsNotResponding, _error);
        }

        [Fact]
        public void MeterErrorNumberStopsTheRCDIECTest()
        {
            // Meter error number 1 is reported as the damaged 200 mA fuse.
            _meter.ErrorNumber = 1;
            Run(() => _link.StartMeasurement(new RCDIECSettings { RatedCurrent = 30 }));
            Assert.Equal(ErrorType.InternalError_Fuse200mAIsDamaged, _error);
        }

        [Fact]
        public void AbortStopsTheMeasurementOnTheMeter()
        {
            // The abort is sent right after the start, inside the same start action.
            Run(() => { _link.StartMeasurement(new RCDIECSettings { RatedCurrent = 30 }); _link.AbortMeasurement(); });
            Assert.Equal(ErrorType.ProcedureAborted, _error);
            // A status read after the abort shows measurement type 0, so the meter itself has
            // stopped.
            Run(() => _link.ReadStatus());
            Assert.Equal(0, Value(Parameter.Status_MeasurementType));

            // This time the abort is sent from inside the first status update, while the
            // measurement is running.
            Run(() => _link.StartMeasurement(new ITSettings { Time = 5 }), false, e => _link.AbortMeasurement());
            Assert.Equal(ErrorType.ProcedureAborted, _error);
            Run(() => _link.ReadStatus());
            Assert.Equal(0, Value(Parameter.Status_MeasurementType));
        }
    }
}
