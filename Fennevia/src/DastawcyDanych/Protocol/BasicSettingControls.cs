namespace Fennevia.DastawcyDanych.Protocol
{
    /// <summary>
    /// Keys under which a table stores its norm settings (protocolOptions.SetCustomControlValue).
    /// </summary>
    public enum BasicSettingControls
    {
        BasicSettingNormId,
        BasicSettingTypeId,
        BasicSettingSubtypeId,
        BasicSettingWarnings,
        BasicSettingMaintenanceCoefficient,
        BasicSettingApplyForEachPoints,
    }
}
