/*
 * Wraps the meters that SimulatedMeter reports as connected behind the calls the wizard pages
 * make. Every start method hands its job to Run, for queries that return an object, or to Work,
 * for reads and sends that end with an integer code. Both clear breakFlag, count the job in busy,
 * run it on a background thread, and deliver the outcome through the SynchronizationContext
 * captured at construction, or directly on the worker when none was captured. Device turns a
 * simulated meter into a MeterDevice listing its memory areas, and Meter finds that simulated
 * meter again by port and serial number for each later call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Reader4.DostawcaDanych;
using Reader5;
using Telbetor;
using TelbetorFetcher;

namespace Reader4.OdczytZMiernika
{
    /// <summary>
    /// The manager every wizard page calls: finds meters on the ports, tests the link, analyses
    /// and reads their memory and sends configurations and client structures, each on a worker
    /// thread. Find, test and analysis results come back on the caller's UI thread; read and send
    /// callbacks may come from the worker. Codes: -1 OK, 0 parameter error, 2 connection,
    /// 4 cancelled, 7 file structure, other fatal.
    /// </summary>
    internal class ClassManagerFietchera
    {
        /// <summary>
        /// Receives whatever values the meter's Read reports; the send methods report only once,
        /// with 100, after the write returns.
        /// </summary>
        internal delegate void eventReadProgres(int progress);
        /// <summary>
        /// xmlPath is null when the read throws before it returns a file.
        /// </summary>
        internal delegate void eventReadEnd(int code, string xmlPath);
        internal delegate void EndSendStructureToMeterEventHandler(int code);

        internal enum EnableState { OK, NoOK }
        internal enum ClientsParameter { number, path, name, address, city, zipcode }

        internal class ComPort
        {
            internal string PortName;
            internal string FriendlyName;
            internal ComPort(string portName, string friendlyName) { PortName = portName; FriendlyName = friendlyName; }
            public override string ToString() { return PortName; }
        }

        internal class MeterDevice
        {
            internal ComPort comPort;
            internal MeterModel miernik;
            internal string serialNumber;
            internal string softVersion;
            /// <summary>
            /// Stays NoOK until something sets it, so meterFullInfo ends with %11% by default.
            /// </summary>
            internal EnableState connectionTest = EnableState.NoOK;
            internal List<MemoryType> MemoryType = new List<MemoryType>();
            internal bool pinRequired;
            internal string pin;
            /// <summary>
            /// The int is cast to MeterModel unchecked; a number with no enum member keeps its
            /// value and prints as a number.
            /// </summary>
            internal MeterDevice(int model, ComPort port, string serial) { miernik = (MeterModel)model; comPort = port; serialNumber = serial; }
            internal string MeterName { get { return miernik.ToString(); } }
            internal bool softVersionIsSubbported { get { return !string.IsNullOrEmpty(softVersion); } }
            /// <summary>Meter text with %n% placeholders that the pages translate.</summary>
            internal string meterFullInfo
            {
                get
                {
                    // Example: port COM3, serial 123, softVersion "1.02", Bank memory and a passed
                    // test give "%1%: COM3\n%2%: 123\n%7%: 1.02\n%4%\n%10%".
                    string info = "%1%: " + comPort.PortName + "\n%2%: " + serialNumber;
                    info += softVersionIsSubbported ? "\n%7%: " + softVersion : "\n%8%";
                    if (MemoryType.Contains(Telbetor.MemoryType.Bank)) info += "\n%4%";
                    if (MemoryType.Contains(Telbetor.MemoryType.DataTree)) info += "\n%5%";
                    if (MemoryType.Contains(Telbetor.MemoryType.LoggerData)) info += "\n%9%";
                    if (MemoryType.Contains(Telbetor.MemoryType.DataSnapShot)) info += "\n%12%";
                    return info + (connectionTest == EnableState.OK ? "\n%10%" : "\n%11%");
                }
            }
        }

        internal class ModelMiernika : IComparable
        {
            internal MeterModel id;
            internal string nazwa;
            /// <summary>
            /// Ordinal, case-sensitive comparison of nazwa, so sorting orders models by character
            /// codes; comparing with anything other than a ModelMiernika throws
            /// InvalidCastException.
            /// </summary>
            public int CompareTo(object obj) { return string.Compare(nazwa, ((ModelMiernika)obj).nazwa, StringComparison.Ordinal); }
            public override string ToString() { return nazwa; }
        }

        internal class TestConnectionResult
        {
            internal bool connectionIsOK;
            internal string softVersion;
        }

        internal class AnalisingMemoryMeterResult
        {
            /// <summary>
            /// Parallel arrays: index i of all three describes one bank. The Cell area fills one
            /// element each, and Registrar and SnapShot results leave them null.
            /// </summary>
            internal int[] banks, firstCell, lastCell;
            internal List<Dictionary<ClientsParameter, string>> clients = new List<Dictionary<ClientsParameter, string>>();
        }

        internal class readConfigClass
        {
            internal MeterDevice Meter;
            internal bool SaveAsNewFile;
            internal List<KeyValuePair<MemoryType, AnalisingMemoryMeterResult>> Storage = new List<KeyValuePair<MemoryType, AnalisingMemoryMeterResult>>();
        }

        /// <summary>Meter names by model number, as the result files show them.</summary>
        internal static class fietcher
        {
            /// <summary>
            /// Underscores in the enum name become dashes, so a member named A_B prints as "A-B".
            /// </summary>
            internal static string GetMeterNameFromID(int id) { return ((MeterModel)id).ToString().Replace('_', '-'); }
        }

        private ReaderForm.MeterTyp _meterTyp;
        /// <summary>The UI thread the manager was made on; the pages may call it from their workers.</summary>
        private readonly SynchronizationContext ui = SynchronizationContext.Current;
        /// <summary>
        /// Volatile so that the worker sees a flag set from the UI thread by BreakAllAction.
        /// </summary>
        private volatile bool breakFlag;
        /// <summary>
        /// Counts running jobs; Interlocked is used because workers decrement it while new jobs may
        /// increment it.
        /// </summary>
        private int busy;
        internal event EventHandler<List<MeterDevice>> onEndFind;

        internal ClassManagerFietchera(ReaderForm.MeterTyp meterTyp)
        {
            _meterTyp = meterTyp;
        }

        /// <summary>
        /// Goes false just before a job's callback is posted, so it can read false while that
        /// callback is still pending.
        /// </summary>
        internal bool isBusy { get { return busy > 0; } }

        /// <summary>
        /// Only readDataFromMeter looks at the flag, and only after Read returns; every new start
        /// clears it.
        /// </summary>
        internal void BreakAllAction() { breakFlag = true; }

        internal string GetMeterText(MeterModel model) { return fietcher.GetMeterNameFromID((int)model); }

        internal int COMPortCount() { return GetCOMPortToSearch().Count; }

        internal List<ComPort> GetCOMPortToSearch()
        {
            // One entry per connected simulated meter; a port that holds two meters appears twice.
            return SimulatedMeter.Connected().Select(m => new ComPort(m.Port, Path.GetFileName(m.File))).ToList();
        }

        internal bool COMPortExists(List<ComPort> ports, string name) { return ports.Any(p => p.PortName == name); }

        internal List<ModelMiernika> SubportedMeters()
        {
            // Keeps the enum members whose numeric value is above unknow's, in enum order.
            return Enum.GetValues(typeof(MeterModel)).Cast<MeterModel>().Where(m => m > MeterModel.unknow)
                .Select(m => new ModelMiernika { id = m, nazwa = GetMeterText(m) }).ToList();
        }

        /// <summary>The one model a search finds when the caller's settings ask for a single meter; UnKnown for any.</summary>
        internal MeterModel onlyModel = MeterModel.UnKnown;

        /// <summary>
        /// Searches the given port, or every port for "Auto", for the model or kind asked (see
        /// KindHolds) and the caller's single model, if any.
        /// </summary>
        internal bool FindStart(EventHandler<List<MeterDevice>> end, MeterModel model, ComPort port)
        {
            // A handler is added only once, but every handler ever added gets each later find
            // result, not only the one passed in.
            if (!onEndFindHas(end))
                onEndFind += end;
            return Run(() =>
            {
                List<MeterDevice> found = new List<MeterDevice>();
                foreach (SimulatedMeter m in SimulatedMeter.Connected())
                {
                    MeterDevice d = Device(m);
                    // A meter is kept when three tests all pass: port, kind and onlyModel.
                    // Example: port COM4 with model and onlyModel both UnKnown keeps every meter
                    // on COM4.
                    if ((port == null || port.PortName == "Auto" || port.PortName == m.Port) && KindHolds(model, d.miernik) && (onlyModel == MeterModel.UnKnown || onlyModel == d.miernik))
                        found.Add(d);
                }
                return found;
            }, r => { EventHandler<List<MeterDevice>> h = onEndFind; if (h != null) h(this, r); });
        }

        /// <summary>
        /// UnKnown holds any model. The PAT kinds of the configuration window hold the PAT models
        /// and the MPI-520/521/525, whose settings that window edits with the PAT-80x editor; the
        /// code names no model for the PQM kind, which holds any.
        /// </summary>
        private static bool KindHolds(MeterModel kind, MeterModel model)
        {
            if (kind == MeterModel.UnKnown || kind == MeterModel.TELBETOR_PQM_701)
                return true;
            // Tests the prefix of the kind's enum name. Example: any TELBETOR_PAT_ kind holds
            // MPI_525 but not MPI_530, while kind MPI_530 holds only MPI_530.
            if (kind.ToString().StartsWith("TELBETOR_PAT_"))
                return model == MeterModel.PAT_20 || model == MeterModel.pat_80X || model == MeterModel.MPI_520 || model == MeterModel.MPI_521 || model == MeterModel.MPI_525;
            return kind == model;
        }

        /// <summary>
        /// Delegate equality compares method and target, so the same method on the same object
        /// counts as already present.
        /// </summary>
        private bool onEndFindHas(Delegate d) { return onEndFind != null && onEndFind.GetInvocationList().Contains(d); }

        private static MeterDevice Device(SimulatedMeter m)
        {
            MeterDevice d = new MeterDevice((int)Model(m.Model), new ComPort(m.Port, Path.GetFileName(m.File)), m.SerialNumber);
            d.pinRequired = m.Pin != "";
            // Area names not listed are ignored; a name that occurs twice adds its type twice.
            foreach (string area in m.Areas())
                switch (area)
                {
                    case "bank": d.MemoryType.Add(MemoryType.Bank); break;
                    case "cell": d.MemoryType.Add(MemoryType.Cell); break;
                    case "registration": d.MemoryType.Add(MemoryType.Registrar); break;
                    case "snapshot": d.MemoryType.Add(MemoryType.SnapShot); break;
                    case "client": d.MemoryType.Add(MemoryType.DataTree); break;
                    case "settingSet": d.MemoryType.Add(MemoryType.ProfileStored); break;
                }
            // Measures is added once any area other than a settings set exists. A meter with only
            // "settingSet" gets [ProfileStored]; one with "bank" gets [Bank, Measures].
            if (d.MemoryType.Any(t => t != MemoryType.ProfileStored))
                d.MemoryType.Add(MemoryType.Measures);
            return d;
        }

        private static MeterModel Model(string text)
        {
            MeterModel model;
            // Trims the text and removes dashes before parsing; Enum.TryParse is case-sensitive
            // here and also accepts a numeric string. Text that does not parse gives unknow.
            return Enum.TryParse(text.Trim().Replace("-", null), out model) ? model : MeterModel.unknow;
        }

        /// <summary>The simulated meter on the device's port; a port that names a file is that file.</summary>
        private static SimulatedMeter Meter(MeterDevice meter)
        {
            // A port name that is an existing file path is loaded fresh from disk. Otherwise both
            // port and serial number must match a connected meter.
            if (File.Exists(meter.comPort.PortName))
                return SimulatedMeter.Load(meter.comPort.PortName);
            SimulatedMeter m = SimulatedMeter.Connected().FirstOrDefault(s => s.Port == meter.comPort.PortName && s.SerialNumber == meter.serialNumber);
            // Work turns this into code 2, and TestMeterConnection treats it as a failed test.
            if (m == null)
                throw new IOException("No meter on " + meter.comPort.PortName);
            return m;
        }

        internal void TestMeterConnection(MeterDevice meter, EventHandler<TestConnectionResult> end)
        {
            Run(() =>
            {
                TestConnectionResult result = new TestConnectionResult();
                // IOException and UnauthorizedAccessException leave connectionIsOK false and
                // softVersion null. Any other exception reaches Run, which logs it and hands end a
                // null result.
                try { result.softVersion = Meter(meter).Test(meter.pin); result.connectionIsOK = true; }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
                return result;
            }, r => end(this, r));
        }

        /// <summary>Memory areas and their extent, for a read.</summary>
        internal bool AnalisingMeterMemory(MeterDevice meter, EventHandler<List<KeyValuePair<MemoryType, AnalisingMemoryMeterResult>>> end)
        {
            // With no filter, every area of the meter, including Measures and ProfileStored,
            // reaches Analise's loop.
            return Run(() => Analise(meter, null), r => end(this, r));
        }

        internal bool AnalisingClientListForMPI530(MeterDevice meter, EventHandler<List<KeyValuePair<MemoryType, AnalisingMemoryMeterResult>>> end)
        {
            return Run(() => Analise(meter, MemoryType.DataTree), r => end(this, r));
        }

        private List<KeyValuePair<MemoryType, AnalisingMemoryMeterResult>> Analise(MeterDevice meter, MemoryType? only)
        {
            SimulatedMeter m = Meter(meter);
            List<KeyValuePair<MemoryType, AnalisingMemoryMeterResult>> result = new List<KeyValuePair<MemoryType, AnalisingMemoryMeterResult>>();
            // Areas are rebuilt from the simulated meter as it is now, not taken from
            // meter.MemoryType.
            foreach (MemoryType area in Device(m).MemoryType.Where(t => only == null || t == only))
            {
                AnalisingMemoryMeterResult r = new AnalisingMemoryMeterResult();
                if (area == MemoryType.Bank)
                {
                    // Each entry is {bank, first cell, last cell}. Example: [[1,0,9],[2,10,19]]
                    // gives banks {1,2}, firstCell {0,10} and lastCell {9,19}.
                    List<int[]> banks = m.Banks();
                    r.banks = banks.Select(b => b[0]).ToArray();
                    r.firstCell = banks.Select(b => b[1]).ToArray();
                    r.lastCell = banks.Select(b => b[2]).ToArray();
                }
                else if (area == MemoryType.Cell)
                {
                    // Element 0 is the first root cell and element 1 the last.
                    int[] cells = m.RootCells();
                    r.firstCell = new[] { cells[0] };
                    r.lastCell = new[] { cells[1] };
                }
                else if (area == MemoryType.DataTree)
                    r.clients = new xmlTelbetorFietcherParser(m.ReadClientList()).AnaliseClientsList();
                else if (area != MemoryType.Registrar && area != MemoryType.SnapShot)
                    continue;
                result.Add(new KeyValuePair<MemoryType, AnalisingMemoryMeterResult>(area, r));
            }
            return result;
        }

        /// <summary>
        /// Reads the settings: the name lists for the MPI-530 editor, otherwise {"File": path}
        /// for the settings-file editor. "Error" holds a failure.
        /// </summary>
        internal bool AnalisingMeterConfiguration(MeterDevice meter, EventHandler<Dictionary<string, object>> end)
        {
            return Run(() =>
            {
                // Exceptions are caught inside the job, so end gets a dictionary rather than null;
                // a failure leaves whatever the dictionary held, plus "Error".
                Dictionary<string, object> result = new Dictionary<string, object>();
                try
                {
                    string file = Meter(meter).ReadSettings();
                    // For the MPI-530 the parser's dictionary replaces the empty one, so it holds
                    // only the name-list keys that the file contains.
                    if (meter.miernik == MeterModel.MPI_530)
                        result = new xmlTelbetorFietcherMPI530ConfigurationParser(file).ReadNameLists();
                    else
                        result.Add("File", file);
                }
                catch (Exception ex) { Logger.WriteError(ex); result["Error"] = ex.Message; }
                return result;
            }, r => end(this, r));
        }

        internal bool readDataFromMeter(MeterDevice meter, KeyValuePair<MemoryType, AnalisingMemoryMeterResult> memory, eventReadProgres progress, eventReadEnd end)
        {
            AnalisingMemoryMeterResult r = memory.Value;
            string area;
            switch (memory.Key)
            {
                case MemoryType.Bank: area = "bank"; break;
                case MemoryType.Cell: area = "cell"; break;
                case MemoryType.Registrar: area = "registration"; break;
                case MemoryType.SnapShot: area = "snapshot"; break;
                case MemoryType.DataTree: area = "client"; break;
                // Areas with no name here make the call return false at once, and end is never
                // called.
                default: return false;
            }
            // A null analysis, or a client tree with no clients, also returns false without
            // calling end.
            if (r == null || (memory.Key == MemoryType.DataTree && r.clients.Count == 0))
                return false;
            int client = 0;
            // Only the first client's number is read. Example: "12" reads client 12, while "A1"
            // returns false.
            if (memory.Key == MemoryType.DataTree && !int.TryParse(r.clients[0][ClientsParameter.number], out client))
                return false;
            // Captured by the closure and set only when Read returns, so end sees null when Read
            // throws.
            string file = null;
            return Work(code => end(code, file), () =>
            {
                file = Meter(meter).Read(area, r.banks, r.firstCell, r.lastCell, client, p => { if (progress != null) progress(p); });
                // Checked only after the read completes, so a cancelled read still passes its file
                // path to end, with code 4.
                if (breakFlag)
                    throw new OperationCanceledException();
            });
        }

        internal bool StartSendConfigurationToMeter(MeterDevice meter, string xmlPath, eventReadProgres progress, EndSendStructureToMeterEventHandler end)
        {
            // A missing file returns false without calling end. Progress reports 100 once, after
            // WriteSettings returns.
            return File.Exists(xmlPath) && Work(code => end(code), () => { Meter(meter).WriteSettings(xmlPath); if (progress != null) progress(100); });
        }

        internal bool StartSendStrucuture(MeterDevice meter, string xmlPath, int clientIndex, eventReadProgres progress, EndSendStructureToMeterEventHandler end)
        {
            // Same flow as the configuration send, but the file goes through WriteClient.
            return File.Exists(xmlPath) && Work(code => end(code), () => { Meter(meter).WriteClient(xmlPath); if (progress != null) progress(100); });
        }

        /// <summary>
        /// Runs a read or send on a worker and ends it with its code on the UI thread, where the
        /// send pages start their closing timers, even when a page's own worker started it.
        /// </summary>
        private bool Work(Action<int> finish, Action work)
        {
            // Clearing here discards any break requested before this job started.
            breakFlag = false;
            Interlocked.Increment(ref busy);
            new Thread(() =>
            {
                // -1 unless an exception maps to 4 (cancelled), 2 (IOException and its subclasses,
                // such as FileNotFoundException), 7 (invalid data or XML) or 9 (anything else).
                int code = -1;
                try { work(); }
                catch (OperationCanceledException) { code = 4; }
                catch (IOException ex) { Logger.WriteError(ex); code = 2; }
                catch (InvalidDataException ex) { Logger.WriteError(ex); code = 7; }
                catch (System.Xml.XmlException ex) { Logger.WriteError(ex); code = 7; }
                catch (Exception ex) { Logger.WriteError(ex); code = 9; }
                // Decremented before the callback is posted, so isBusy is already false when
                // finish runs.
                Interlocked.Decrement(ref busy);
                // Post queues finish on the UI thread and returns at once; with no context, finish
                // runs on this worker.
                if (ui != null)
                    ui.Post(_ => finish(code), null);
                else
                    finish(code);
            }) { IsBackground = true }.Start();
            // Reaching here means the thread started; the send methods put File.Exists in front of
            // this call with &&.
            return true;
        }

        /// <summary>Runs a query on a worker and hands its result (null on failure) to the UI thread.</summary>
        private bool Run<T>(Func<T> work, Action<T> end) where T : class
        {
            // Starting a query also clears a break meant for a running read.
            breakFlag = false;
            Interlocked.Increment(ref busy);
            new Thread(() =>
            {
                // Stays null when work throws, so every end handler here must accept null.
                T result = null;
                try { result = work(); }
                catch (Exception ex) { Logger.WriteError(ex); }
                Interlocked.Decrement(ref busy);
                if (ui != null)
                    ui.Post(_ => end(result), null);
                else
                    end(result);
            }) { IsBackground = true }.Start();
            return true;
        }
    }
}
