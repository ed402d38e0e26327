// Stand-in for the library that talks to the old light meters over a serial port; these machines
// have no such meter. The simulated meter keeps its stored readings in a text file
// (METERREADER_READINGS, else "readings.txt" beside the program), one reading a line:
// "lux;date;time", e.g. "412.5;2024-05-06;10:15:02". While the file exists the meter answers on the
// port searched (the first port in an automatic search; no port, no answer); its memory count and
// the readings it sends are the file's lines. Abort stops a search or a read.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;

namespace MeterReader
{
    public enum MeterReadResult { WrongComPort, MeterNotAnswering, DataNotFound, Ok, Error, IncomplatData }

    public interface IMeterName
    {
        string GetMeterName();
    }

    public class Meter
    {
        public event Action<string> OnSearchCom;
        public event Action<bool, string, string> OnEndSearch;
        public event Action<MeterReadResult> OnEndReadData;
        public event Action<int, int, bool> OnProgresReadData;
        public event Action<string> OnStatusChange;

        private bool aborted;
        private string port;
        private List<string[]> odczyty = new List<string[]>();

        public string MeterName { get; protected set; }
        public bool HasDataLogger { get; protected set; }
        public bool ReadFromDataLogger { get; set; }

        public static string ReadingsFile
        {
            get { return Environment.GetEnvironmentVariable("METERREADER_READINGS") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "readings.txt"); }
        }

        public void AllowConnection() { aborted = false; }
        public void AbortConnection() { aborted = true; }
        public void EndSearch() { aborted = true; }

        public void AutoSearch()
        {
            foreach (string com in SerialPort.GetPortNames())
                if (Search(com)) return;
            OnEndSearch?.Invoke(false, null, null);
        }

        public void ManualSearch(string com)
        {
            if (!Search(com)) OnEndSearch?.Invoke(false, com, null);
        }

        private bool Search(string com)
        {
            OnSearchCom?.Invoke(com);
            if (aborted || string.IsNullOrEmpty(com) || !File.Exists(ReadingsFile)) return false;
            port = com;
            OnEndSearch?.Invoke(true, com, MeterName + "#" + com + "#MEM:" + File.ReadAllLines(ReadingsFile).Length);
            return true;
        }

        /// <summary>Reads the stored readings one by one; the result comes with OnEndReadData.</summary>
        public bool ReadMeasurePointData()
        {
            odczyty.Clear();
            MeterReadResult wynik = MeterReadResult.Ok;
            if (port == null) wynik = MeterReadResult.WrongComPort;
            else if (!File.Exists(ReadingsFile)) wynik = MeterReadResult.MeterNotAnswering;
            else
            {
                OnStatusChange?.Invoke("READ");
                string[] linie = File.ReadAllLines(ReadingsFile);
                for (int i = 0; i < linie.Length && wynik == MeterReadResult.Ok; i++)
                {
                    string[] pola = linie[i].Split(';');
                    decimal lux;
                    if (aborted) wynik = MeterReadResult.Error;
                    else if (pola.Length != 3 || !decimal.TryParse(pola[0], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out lux)) wynik = MeterReadResult.IncomplatData;
                    else odczyty.Add(pola);
                    OnProgresReadData?.Invoke(i + 1, linie.Length, false);
                }
                if (wynik == MeterReadResult.Ok && odczyty.Count == 0) wynik = MeterReadResult.DataNotFound;
            }
            OnEndReadData?.Invoke(wynik);
            return wynik == MeterReadResult.Ok;
        }

        public List<Dictionary<string, string>> ExportMeasurePointDataToListDictionary()
        {
            List<Dictionary<string, string>> lista = new List<Dictionary<string, string>>();
            foreach (string[] pola in odczyty)
                lista.Add(new Dictionary<string, string> { { "WynikPomiaru", pola[0] }, { "Data", pola[1] }, { "Godzina", pola[2] } });
            return lista;
        }
    }

    /// <summary>The simulated light meter.</summary>
    public class LightMeter : Meter, IMeterName
    {
        public LightMeter() { MeterName = "Luxmeter"; }

        public string GetMeterName() { return MeterName; }
    }
}
