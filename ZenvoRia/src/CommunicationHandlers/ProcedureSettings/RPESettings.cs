/*
 * Settings object for an RPE measurement: the constructor tags it with MeasurementType.RPE through
 * the MeasurementSettings base, and the caller fills in test current, method and time.
 */
using ZenvoRia.CommunicationHandlers.ProcedureSettings;
using ZenvoRia.CommunicationHandlers.Exceptions;

namespace ZenvoRia.CommunicationHandlers.ProcedureSettings
{
    public class RPESettings : MeasurementSettings
    {
        #region Enums
        public enum RPECurrent
        {
            None,
            I200mA,
            I10A,
            I25A,
            /// <summary>
            /// Alias names share the values above, so for example RPE_10A and I10A compare equal
            /// and convert to the same number.
            /// </summary>
            RPE_02A = I200mA, RPE_10A = I10A, RPE_25A = I25A, NAN = None
        }

        public enum RPEMethod
        {
            None,
            ThreePointProbe,
            FourPointProbe,
            IEC
        }
        #endregion

        #region Properties
        private RPECurrent _current;
        public RPECurrent Current
        {
            get { return _current; }
            set { _current = value; }
        }

        private RPEMethod _method;
        public RPEMethod Method
        {
            get { return _method; }
            set { _method = value; }
        }

        /// <summary>
        /// No range check is applied; a new instance starts at 0, with Current and Method at None.
        /// </summary>
        private int _time;
        public int Time
        {
            get { return _time; }
            set { _time = value; }
        }
        #endregion

        #region Constructors
        public RPESettings() : base(CommunicationHandler.MeasurementType.RPE) { }
        #endregion
    }
}
