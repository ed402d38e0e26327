namespace ZenvoRia.CommunicationHandlers.ProcedureSettings
{
    /// <summary>
    /// Settings of the high-voltage test; the library has no HV procedure, only its test voltages.
    /// </summary>
    public class HVTestSettings
    {
        public enum HVMode
        {
            T1500V,
            T3000V,
            NAN
        }
    }
}
