/*
 * Wraps one procedure failure as a single ProcedureErrorType value plus the procedure state it
 * happened in. The public constructor takes the error type directly, while each internal
 * constructor turns an error enum from another part of the handler into a ProcedureErrorType. It
 * does this by joining a fixed prefix to the source value's name and looking that name up among
 * the ProcedureErrorType members. The state always starts as Unknown and can only be changed
 * afterwards through ErrorProcedureState.
 */
using System;
using ZenvoRia.CommunicationHandlers.Procedures;

namespace ZenvoRia.CommunicationHandlers.EventArgsHandlers
{
    /// <summary>
    /// Initializes a new instance of the ProcedureErrorEventArgs class
    /// </summary>
    public class ProcedureErrorEventArgs:EventArgs
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ProcedureErrorEventArgs class
        /// </summary>
        public ProcedureErrorEventArgs(ProcedureErrorType errorType)
        {
            // Takes the error type as given, with no name mapping; MeterModeProcedure uses this to
            // report ProcedureNotRecognized.
            _errorType = errorType;
            // Every constructor leaves the state Unknown, so the state is only known if whoever
            // raises the event sets ErrorProcedureState before raising it.
            _errorProcedureState = CommunicationHandler.ProcedureState.Unknown;
        }

        /// <summary>
        /// Initializes a new instance of the ProcedureErrorEventArgs class
        /// </summary>
        internal ProcedureErrorEventArgs(CommunicationHandler.MeterInternalErrorType internalErrorType)
        {
            // For example, a member named VoltageOnTerminals gives
            // "InternalError_VoltageOnTerminals", which names an existing ProcedureErrorType
            // member.
            string errorString = "InternalError_" + internalErrorType.ToString();
            // Checking a string name with IsDefined is an exact, case-sensitive match; it guards
            // Parse, which throws ArgumentException for a name that is not a member.
            if (Enum.IsDefined(typeof(ProcedureErrorType), errorString))
            {
                // Passing true to ignore case changes nothing here, because IsDefined has already
                // matched the exact name.
                _errorType = (ProcedureErrorType)Enum.Parse(typeof(ProcedureErrorType), errorString, true);
            }
            else
            {
                // Any name without an exact match ends up here, including the number string
                // ToString gives for a value that has no name, so renaming a member on either side
                // quietly turns that error into Unknown.
                _errorType = ProcedureErrorType.Unknown;
            }

            _errorProcedureState = CommunicationHandler.ProcedureState.Unknown;
        }

        /// <summary>
        /// Initializes a new instance of the ProcedureErrorEventArgs class
        /// </summary>
        internal ProcedureErrorEventArgs(CommunicationHandler.MeterMonitorStatus meterMonitorError)
        {
            // Same lookup with the "MonitorError_" prefix: a member named START_TEST_INVALID would
            // map to MonitorError_START_TEST_INVALID.
            string errorString = "MonitorError_" + meterMonitorError.ToString();
            if (Enum.IsDefined(typeof(ProcedureErrorType), errorString))
            {
                _errorType = (ProcedureErrorType)Enum.Parse(typeof(ProcedureErrorType), errorString, true);
            }
            else
            {
                _errorType = ProcedureErrorType.Unknown;
            }

            _errorProcedureState = CommunicationHandler.ProcedureState.Unknown;
        }

        /// <summary>
        /// Initializes a new instance of the ProcedureErrorEventArgs class
        /// </summary>
        internal ProcedureErrorEventArgs(RCDProcedure.UbReRCDError ubReRcdError)
        {
            // The UbRe and IaTa RCD error enums share the "RCD_" prefix, so only the source
            // member's own name decides which target is picked.
            string errorString = "RCD_" + ubReRcdError.ToString();
            if (Enum.IsDefined(typeof(ProcedureErrorType), errorString))
            {
                _errorType = (ProcedureErrorType)Enum.Parse(typeof(ProcedureErrorType), errorString, true);
            }
            else
            {
                _errorType = ProcedureErrorType.Unknown;
            }

            _errorProcedureState = CommunicationHandler.ProcedureState.Unknown;
        }

        /// <summary>
        /// Initializes a new instance of the ProcedureErrorEventArgs class
        /// </summary>
        internal ProcedureErrorEventArgs(RCDProcedure.IaTaRCDError iaTaRcdError)
        {
            // For E05 to E09 the target enum has separate ...UbRe and ...IaTa members, so an IaTa
            // error reaches its own member only if its name carries the IaTa suffix; otherwise it
            // becomes Unknown.
            string errorString = "RCD_" + iaTaRcdError.ToString();
            if (Enum.IsDefined(typeof(ProcedureErrorType), errorString))
            {
                _errorType = (ProcedureErrorType)Enum.Parse(typeof(ProcedureErrorType), errorString, true);
            }
            else
            {
                _errorType = ProcedureErrorType.Unknown;
            }

            _errorProcedureState = CommunicationHandler.ProcedureState.Unknown;
        }

        /// <summary>
        /// Initializes a new instance of the ProcedureErrorEventArgs class
        /// </summary>
        internal ProcedureErrorEventArgs(RCDIECProcedure.IaTaRCDIECError iaTaRcdError)
        {
            // The IEC variant uses the separate "RCDIEC_" prefix, so it maps only to RCDIEC_
            // members and never to plain RCD_ ones.
            string errorString = "RCDIEC_" + iaTaRcdError.ToString();
            if (Enum.IsDefined(typeof(ProcedureErrorType), errorString))
            {
                _errorType = (ProcedureErrorType)Enum.Parse(typeof(ProcedureErrorType), errorString, true);
            }
            else
            {
                _errorType = ProcedureErrorType.Unknown;
            }

            _errorProcedureState = CommunicationHandler.ProcedureState.Unknown;
        }

        /// <summary>
        /// Initializes a new instance of the ProcedureErrorEventArgs class
        /// </summary>
        internal ProcedureErrorEventArgs(PATSerialPortErrorEventArgs.PATSerialPortErrorType serialPortError)
        {
            // Serial port errors map to the ComError_ members, for example a SerialPortError value
            // to ComError_SerialPortError.
            string errorString = "ComError_" + serialPortError.ToString();
            if (Enum.IsDefined(typeof(ProcedureErrorType), errorString))
            {
                _errorType = (ProcedureErrorType)Enum.Parse(typeof(ProcedureErrorType), errorString, true);
            }
            else
            {
                _errorType = ProcedureErrorType.Unknown;
            }

            _errorProcedureState = CommunicationHandler.ProcedureState.Unknown;
        }

        #endregion Constructor

        #region Fields

        /// <summary>
        /// Set once in a constructor; it has no setter, so the error type cannot change after
        /// construction.
        /// </summary>
        private ProcedureErrorType _errorType;
        /// <summary>
        /// Starts as Unknown in every constructor and is changed only through ErrorProcedureState.
        /// </summary>
        private CommunicationHandler.ProcedureState _errorProcedureState;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets or sets aborted procedure state
        /// </summary>
        public CommunicationHandler.ProcedureState ErrorProcedureState
        {
            get { return _errorProcedureState; }
            // Public setter, so the code raising the event can attach the procedure state after
            // building these args.
            set { _errorProcedureState = value; }
        }

        /// <summary>
        /// Gets type of the procedure error that occured
        /// </summary>
        public ProcedureErrorType ErrorType
        {
            // Read-only, so every handler of the event sees the type that was chosen at
            // construction.
            get { return _errorType; }
        }

        #endregion Properties

        #region Nested Types

        /// <summary>
        /// Enumerates all error types that might occur during performing procedure
        /// </summary>
        public enum ProcedureErrorType
        {
            // General errors
            NoErrors, Unknown, InternalError_VoltageOnTerminals, InternalError_Fuse200mAIsDamaged,
            InternalError_Fuse16AIsDamaged, InternalError_RPEIsOverheated, InternalError_RPEIsNotProperlyConnected,
            InternalError_PECurrentDetected, InternalError_E1CriticalError_ServiceRequired, InternalError_E2CriticalError_ServiceRequired,
            MonitorError_START_TEST_INVALID, MonitorError_START_TEST_ULN_INVALID,
            MonitorError_START_TEST_F_INVALID, MonitorError_START_TEST_UNPE_INVALID,
            MonitorError_START_TEST_IPE_INVALID, MonitorError_START_TEST_COEFS_CRC_INVALID,
            /// <summary>
            /// These names are the lookup targets of the serial-port constructor, so the text after
            /// "ComError_" must match that enum's member names exactly.
            /// </summary>
            ComError_CRCIsNotCorrect, ComError_MeterIsNotResponding, ComError_SerialPortError, ComError_SerialPortCouldNotBeOpened,
            ComError_SendingError, ProcedureAborted, ProcedureInterrupted,

            // Operation specific errors
            MeasurementParametersCouldNotBeSet, MeterModeCouldNotBeChanged, MeasurementCouldNotBeStarted,
            MeasurementCouldNotBeProperlyFinsihed, MeasurementCouldNotBeProperlyAborted,
            ProcedureNotRecognized, DefualtMeterModeCouldNotBeAquired, NoResultsAvailable,

            // Residual Current Device (RCD) specific errors
            RCD_E00_MeasurementError, RCD_E01_Aborted, RCD_E02_Overheated, RCD_E03_ServiceRequired,
            /// <summary>
            /// E05 to E09 each appear twice, once ending in UbRe and once in IaTa, so the two RCD
            /// constructors can reach different members even though both use the RCD_ prefix.
            /// </summary>
            RCD_E04_ServiceRequired, RCD_E05_MeasurementErrorUbRe, RCD_E06_MeasurementErrorUbRe,
            RCD_E07_MeasurementErrorUbRe, RCD_E08_MeasurementErrorUbRe, RCD_E09_MeasurementErrorUbRe,
            RCD_E05_MeasurementErrorIaTa, RCD_E06_MeasurementErrorIaTa, RCD_E07_MeasurementErrorIaTa,
            RCD_E08_MeasurementErrorIaTa, RCD_E09_MeasurementErrorIaTa, RCD_E10_MeasurementError,
            RCD_E11_MeasurementError, RCD_E12_MeasurementError, RCD_E13_MeasurementError, RCD_E14_MeasurementError,
            RCD_NoErrors, RCD_Timeout,

            // Residual Current Device with IEC check (RCD) specific errors
            RCDIEC_E00_MeasurementError, RCDIEC_E01_Aborted, RCDIEC_E02_Overheated, RCDIEC_E03_ServiceRequired,
            RCDIEC_E04_ServiceRequired, RCDIEC_E05_MeasurementErrorIaTa, RCDIEC_E06_MeasurementErrorIaTa,
            RCDIEC_E07_MeasurementErrorIaTa, RCDIEC_E08_MeasurementErrorIaTa, RCDIEC_E09_MeasurementErrorIaTa,
            RCDIEC_E10_MeasurementError, RCDIEC_E11_MeasurementError, RCDIEC_E12_MeasurementError, RCDIEC_E13_MeasurementError, RCDIEC_E14_MeasurementError,
            RCDIEC_NoErrors, RCDIEC_Timeout,

            // PreparingProcedures generated from RCD messages
            RCD_CheckError0_NoErrors, RCD_CheckError2_ULNInvalid, RCD_CheckError3_fInvalid, RCD_CheckError4_UNPEInvalid,
            RCD_CheckError7_ULPEInvalid, RCD_CheckError8_Overheated, RCD_CheckError9_NetworkError, RCD_CheckError_Unknown,

            // PreparingProcedures generated from RCDIEC messages
            RCDIEC_CheckError0_NoErrors, RCDIEC_CheckError2_ULNInvalid, RCDIEC_CheckError3_fInvalid, RCDIEC_CheckError4_UNPEInvalid,
            RCDIEC_CheckError7_ULPEInvalid, RCDIEC_CheckError8_Overheated, RCDIEC_CheckError9_NetworkError, RCDIEC_CheckError10_UIECInvalid,
            RCDIEC_CheckError_Unknown,

            // Update procedure generated errors
            Update_FileMissing, Update_FileIsNotCorrect, Update_UpdateModeCouldNotBeAquired, Update_PackageTransferError, Update_UpdateCouldNotBeFinished,

            // PreparingProcedures procedure generated errors
            BeginProcedureStatusTrialsTireOut, IncorrectStartupMeasurementType, IncorrectPreparingMeasuementType, PreparingProcedureStatusTrialsTireOut,

            /// <summary>
            /// No member has an explicit value, so each number follows declaration order; inserting
            /// a member anywhere but at the end shifts the numbers of every member after it.
            /// </summary>
            ProcedureInitializationError
        }
        #endregion Nested Types
    }
}
