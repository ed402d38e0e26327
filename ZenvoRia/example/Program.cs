/*
 * Runs a fixed list of procedures one after another on one CommunicationHandler, over the serial
 * port or the simulated meter. Each goes through Run, which subscribes to the handler's events,
 * starts the procedure, waits for an outcome or ten seconds, unsubscribes and prints one line.
 */
using System;
using System.Threading;
using ZenvoRia.CommunicationHandlers;
using ZenvoRia.CommunicationHandlers.EventArgsHandlers;
using ZenvoRia.CommunicationHandlers.ProcedureSettings;
using ZenvoRiaMeter;

namespace ZenvoRiaExample
{
    /// <summary>
    /// Runs every procedure once through CommunicationHandler and prints its results: on the
    /// simulated meter, or on a real one when the serial settings are given
    /// (port baud parity data-bits stop-bits, e.g. /dev/ttyUSB0 115200 None 8 One).
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            Logger.CHANGELOGPATH(AppDomain.CurrentDomain.BaseDirectory);
            // Any argument count other than five falls back to the simulated meter; leaving the
            // using block disposes the handler, and with it the current procedure and the port.
            using (CommunicationHandler link = args.Length == 5
                ? new CommunicationHandler(new DataLinkSettings(args[0], args[1], args[2], args[3], args[4]))
                : new CommunicationHandler(new SimulatedMeter()))
            {
                Run(link, "Status", () => link.ReadStatus());
                Run(link, "Version", () => link.ReadVersion());
                Run(link, "Meter mode", () => link.ChangeMeterMode(CommunicationHandler.MeterMode.Default));
                Run(link, "Calibration date", () => link.SetCalibrationDate(DateTime.Today));
                Run(link, "External adapter", () => link.SendToExternalAdapter(new byte[] { 0x01, 0x02, 0x03 }), true);
                Run(link, "RPE", () => link.StartMeasurement(new RPESettings { Current = RPESettings.RPECurrent.I10A, Method = RPESettings.RPEMethod.FourPointProbe, Time = 1 }));
                Run(link, "ISUB", () => link.StartMeasurement(new ISUBSettings { Time = 1 }));
                Run(link, "IT", () => link.StartMeasurement(new ITSettings { Time = 1 }));
                Run(link, "RCD IEC", () => link.StartMeasurement(new RCDIECSettings { RatedCurrent = 30 }));
            }
        }

        private static void Run(CommunicationHandler link, string name, Action start, bool endsWithStatusUpdate = false)
        {
            ManualResetEvent done = new ManualResetEvent(false);
            string outcome = "no answer";
            int readings = 0;
            // Empty Parameters join to an empty string, which the summary line prints as "done";
            // "no answer" remains only when nothing set the event in time.
            EventHandler<ResultEventArgs> completed = (sender, e) => { outcome = string.Join(", ", e.Parameters); done.Set(); };
            EventHandler<ResultEventArgs> update = (sender, e) =>
            {
                // For the external adapter the reply arrives as a StatusUpdate, so that event ends
                // the wait; for measurements it only counts interim readings.
                if (endsWithStatusUpdate) completed(sender, e);
                else readings++;
            };
            EventHandler<ProcedureErrorEventArgs> error = (sender, e) =>
            {
                // NoErrors notices are progress rather than failure, so they neither end the wait
                // nor change the outcome.
                if (e.ErrorType != ProcedureErrorEventArgs.ProcedureErrorType.NoErrors) { outcome = "error " + e.ErrorType; done.Set(); }
            };
            link.Completed += completed;
            link.StatusUpdate += update;
            link.ProcedureError += error;
            start();
            // Returns after ten seconds even when no event came.
            done.WaitOne(10000);
            // The handler keeps its subscribers across calls, so removing these lets the next Run
            // see only its own procedure's events.
            link.Completed -= completed;
            link.StatusUpdate -= update;
            link.ProcedureError -= error;
            Console.WriteLine(name + ": " + (outcome.Length == 0 ? "done" : outcome) + (readings > 0 ? " (" + readings + " readings on the way)" : ""));
        }
    }
}
