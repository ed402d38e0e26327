namespace ZenvoRia.CommunicationHandlers.ProcedureSettings
{
    /// <summary>
    /// Initializes a new instance of ISUBSettings class
    /// </summary>
    public class ISUBSettings : MeasurementSettings
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of ISUBSettings class
        /// </summary>
        public ISUBSettings() : base(CommunicationHandler.MeasurementType.ISUB) { }

        #endregion Constructor
        
        #region Fields

        /// <summary>
        /// No range check is made; zero or negative values are kept as given.
        /// </summary>
        private int _time;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets and sets measurement duration time in seconds
        /// </summary>
        public int Time
        {
            get { return _time; }
            set { _time = value; }
        }

        #endregion Properties
    }
}
