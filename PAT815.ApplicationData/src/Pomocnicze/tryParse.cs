using System.Globalization;

namespace PAT815.Pomocnicze
{
    /// <summary>
    /// Parses a stored setting, or gives the default when the text is not a valid value.
    /// Numbers are read with the invariant culture, as they are written.
    /// </summary>
    internal static class tryParse
    {
        internal static int toInt(string text, int defaultValue)
        {
            int value;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        internal static float toFloat(string text, float defaultValue)
        {
            float value;
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        internal static bool toBool(string text, bool defaultValue)
        {
            bool value;
            return bool.TryParse(text, out value) ? value : defaultValue;
        }
    }
}
