namespace ZenvoRia.CommunicationHandlers.ProcedureSettings
{
    /// <summary>
    /// Initializes a new instance of RISOSettings class
    /// </summary>
    public class RISOSettings : MeasurementSettings
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of RISOSettings class
        /// </summary>
        public RISOSettings() : base(CommunicationHandler.MeasurementType.RISO) { }

        #endregion Constructor

        #region Fields

        private RISOVoltage _voltage;
        private RISOMode _mode;
        /// <summary>
        /// Not checked here, so zero or negative seconds are passed on as given.
        /// </summary>
        private int _time;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets and sets unit voltage value
        /// </summary>
        public RISOVoltage Voltage
        {
            get { return _voltage; }
            set { _voltage = value; }
        }

        /// <summary>
        /// Gets and sets measurement mode
        /// </summary>
        public RISOMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>
        /// Gets and sets measurement duration time in seconds
        /// </summary>
        public int Time
        {
            get { return _time; }
            set { _time = value; }
        }

        #endregion Properties

        #region Nested Types

        /// <summary>
        /// Enumerates RISO voltage types
        /// </summary>
        public enum RISOVoltage
        {
            /// <summary>
            /// None is zero, so a new RISOSettings has no voltage chosen until Voltage is set.
            /// </summary>
            None = 0,
            U100V = 0x01,
            U250V = 0x02,
            U500V = 0x03,
            T100V = U100V, T250V = U250V, T500V = U500V, NAN = None
        }

        /// <summary>
        /// Enumerates RISO mode types
        /// </summary>
        public enum RISOMode
        {
            /// <summary>
            /// None is -1 because zero is already ProbeToProbe; a new RISOSettings therefore
            /// defaults to ProbeToProbe, not None.
            /// </summary>
            None = -1,
            ProbeToProbe = 0x00,
            IEC = 0x01,
            Socket = 0x02,
            /// <summary>
            /// The value 0x03 is not used; values run 0, 1, 2 and then 4.
            /// </summary>
            SocketToProbe = 0x04
        }

        #endregion Nested Types
    }
}
