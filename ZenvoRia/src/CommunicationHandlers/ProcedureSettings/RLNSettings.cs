/*
 * Measurement settings whose type is always fixed to RLN through the base constructor.
 */
namespace ZenvoRia.CommunicationHandlers.ProcedureSettings {
    public class RLNSettings : MeasurementSettings {
        public RLNSettings () : base (CommunicationHandler.MeasurementType.RLN) { }
    }
}
