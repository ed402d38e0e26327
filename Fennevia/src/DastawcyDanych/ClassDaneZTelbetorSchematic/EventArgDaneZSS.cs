using System.Collections.Generic;

namespace Fennevia.DastawcyDanych.ClassDaneZTelbetorSchematic
{
    /// <summary>
    /// Rows sent from the schematic window: per row the ticked values, and the table column that
    /// takes Value (null when none).
    /// </summary>
    public class EventArgDaneZSS
    {
        public enum EnumValueType
        {
            Symbol,
            Punkt,
            Value
        }

        public List<Dictionary<EnumValueType, string>> dane = new List<Dictionary<EnumValueType, string>>();
        public string valueToColumn;
    }
}
