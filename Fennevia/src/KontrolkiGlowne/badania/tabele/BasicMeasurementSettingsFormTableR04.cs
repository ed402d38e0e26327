using Fennevia.DastawcyDanych.Protocol.Table;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Norm settings of the R04 table: the area layout of R03.
    /// </summary>
    public class BasicMeasurementSettingsFormTableR04 : BasicMeasurementSettingsFormTableR03
    {
        public BasicMeasurementSettingsFormTableR04(ProtocolTableBase protocolTable) : base(protocolTable)
        {
        }
    }
}
