using System.Linq;
using System.IO.Ports;

namespace ZenvoRia.CommunicationHandlers
{
    /// <summary>
    /// Structure that holds settings for the IxdeZo device to be connected.
    /// </summary>
    public class DataLinkSettings
    {
        #region Properties
        private string _portName;
        /// <summary>
        /// Name of the port the device is connected to.
        /// </summary>
        public string PortName
        {
            get { return _portName; }
            set { _portName = value; }
        }

        /// <summary>
        /// Every serial setting is kept as text. No parsing or validation happens in this class, so
        /// a bad value only shows up when the port is configured from it.
        /// </summary>
        private string _baudRate;
        /// <summary>
        /// Baudrate expected from the device.
        /// </summary>
        public string BaudRate
        {
            get { return _baudRate; }
            set { _baudRate = value; }
        }

        private string _parity;
        /// <summary>
        /// Parity expected from the device.
        /// </summary>
        public string Parity
        {
            get { return _parity; }
            set { _parity = value; }
        }

        private string _dataBits;
        /// <summary>
        /// Databits expected from the device.
        /// </summary>
        public string DataBits
        {
            get { return _dataBits; }
            set { _dataBits = value; }
        }

        private string _stopBits;
        /// <summary>
        /// Stop bits expected from the device.
        /// </summary>
        public string StopBits
        {
            get { return _stopBits; }
            set { _stopBits = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves every setting null until the properties are assigned.
        /// </summary>
        public DataLinkSettings(){}
        
        /// <summary>
        /// The arguments are stored as given, with no checks on null, empty or unknown values.
        /// </summary>
        public DataLinkSettings(string portName, string baudRate, string parity, string dataBits, string stopBits)
        {
            _portName = portName;
            _baudRate = baudRate;
            _parity = parity;
            _dataBits = dataBits;
            _stopBits = stopBits;
        }
        #endregion
    }
}
