using System;
using ComponentFactory.Krypton.Toolkit;
using Reader4.DostawcaDanych;

namespace Reader5
{
    /// <summary>
    /// The reader window. This part holds what the reader pages call on it; the window itself
    /// (layout, buttons, opening files) is its other part.
    /// </summary>
    public partial class ReaderForm : KryptonForm
    {
        /// <summary>Asks the host for the PIN of the meter with this serial number.</summary>
        public delegate string CallbackDelegate(string serial);

        public delegate void OnDataFromMeterSendEventDelegate(EventArgDaneZmiernika dane);

        [Flags]
        public enum MeterTyp { PAT = 1, PQM = 2 }

        /// <summary>
        /// Where the rows the window sends go: the host program fills these slots; the sending
        /// buttons ask funckcja_CzyMoznaWyslacDane first.
        /// </summary>
        public Func<bool> funckcja_CzyMoznaWyslacDane;
        public OnDataFromMeterSendEventDelegate funckja_DodajPomiarClick;
        public OnDataFromMeterSendEventDelegate funckja_WstawPomiarClick;
        public OnDataFromMeterSendEventDelegate funckja_NadpiszPomiarClick;
        public OnDataFromMeterSendEventDelegate funckja_KopiujKomorkeClick;

        internal DataMeterVAL5Class plikDanych;
        internal ReaderSettings setting = new ReaderSettings();
        internal KryptonButton buttonExportToProtocol;

        /// <summary>Closes the open results file; false keeps it open.</summary>
        internal bool CloseFile()
        {
            if (plikDanych != null)
            {
                plikDanych.Close();
                plikDanych = null;
            }
            return true;
        }
    }
}
