/*
 * Reads and rewrites measurement strings such as "1,5 kV" using a unit enum and a metric-prefix
 * enum whose values are powers of ten. UnitSymbol and PrefixSymbol give each member's text,
 * falling back to the member name. The parsers match those texts as suffixes, unit first and then
 * prefix, mostly after NormaliseString has removed spaces and brackets and unified the decimal
 * mark. ConvertString and ConvertFromTo rescale by 10 raised to the difference of two prefix
 * values.
 */
using System;
using System.Collections.Generic;

namespace SharedTools
{
    public enum EnumUnit { Ampere, Volt, Metre, Second, Ω, Watt, VoltAmpere, Hertz, @var, Lux, CandelaPerSquareMetre, NaN };

    /// <summary>
    /// Each value is a power-of-ten exponent, so NaN (0) also means "no prefix". The difference of
    /// two members is the scaling exponent, e.g. Kilo − Milli = 6.
    /// </summary>
    public enum EnumPrefix { Tera = 12, Giga = 9, Mega = 6, Kilo = 3, Hecto = 2, NaN = 0, Milli = -3, Nano = -9, μ = -6, Pico = -12 };

    public class LocalBraroraUnit
    {
        /// <summary>
        /// Ω, var and NaN have no case and return their own names. CandelaPerSquareMetre gives
        /// "cd_m2", so the parsers test the "cd/m²" spelling separately.
        /// </summary>
        private static string UnitSymbol(EnumUnit unit)
        {
            switch (unit)
            {
                case EnumUnit.Ampere: return "A";
                case EnumUnit.Volt: return "V";
                case EnumUnit.Metre: return "m";
                case EnumUnit.Second: return "s";
                case EnumUnit.Watt: return "W";
                case EnumUnit.VoltAmpere: return "VA";
                case EnumUnit.Hertz: return "Hz";
                case EnumUnit.Lux: return "lx";
                case EnumUnit.CandelaPerSquareMetre: return "cd_m2";
                default: return unit.ToString();
            }
        }

        /// <summary>
        /// μ and NaN have no case and return their names as symbols.
        /// </summary>
        private static string PrefixSymbol(EnumPrefix prefix)
        {
            switch (prefix)
            {
                case EnumPrefix.Tera: return "T";
                case EnumPrefix.Giga: return "G";
                case EnumPrefix.Mega: return "M";
                case EnumPrefix.Kilo: return "k";
                case EnumPrefix.Hecto: return "d";
                case EnumPrefix.Milli: return "m";
                case EnumPrefix.Nano: return "n";
                case EnumPrefix.Pico: return "p";
                default: return prefix.ToString();
            }
        }

        /// <summary>
        /// Symbols are compared with the trimmed text first, then member names are tried.
        /// Enum.TryParse also accepts numeric text, so "2" gives Metre.
        /// </summary>
        private static EnumUnit UnitFromSymbol(string symbol)
        {
            foreach (EnumUnit item in Enum.GetValues(typeof(EnumUnit)))
            {
                if (UnitSymbol(item) == symbol.Trim())
                    return item;
            }
            // With no symbol match, the text is read as an enum name; unknown text gives NaN.
            EnumUnit unit;
            return Enum.TryParse(symbol, out unit) ? unit : EnumUnit.NaN;
        }

        private static EnumPrefix PrefixFromSymbol(string symbol)
        {
            foreach (EnumPrefix item in Enum.GetValues(typeof(EnumPrefix)))
            {
                if (PrefixSymbol(item) == symbol.Trim())
                    return item;
            }
            EnumPrefix prefix;
            return Enum.TryParse(symbol, out prefix) ? prefix : EnumPrefix.NaN;
        }

        /// <summary>
        /// The literal "cd/m²" is checked before the symbol lookup because UnitSymbol spells that
        /// unit differently.
        /// </summary>
        public static EnumUnit ParseUnit(string unit)
        {
            if (String.IsNullOrEmpty(unit))
                return EnumUnit.NaN;
            if (unit == "cd/m²")
                return EnumUnit.CandelaPerSquareMetre;


            object retUnit = UnitFromSymbol(unit);
            if (retUnit != null)
                return (EnumUnit)retUnit;

            return EnumUnit.NaN;
        }

        /// <summary>
        /// Suffixes are tested in declaration order without normalisation. For "230VA", Ampere is
        /// skipped by the VA exclusion and Volt does not match, so VoltAmpere is found. Text ending
        /// in ")" finds no unit.
        /// </summary>
        public static EnumUnit ParseUnitFromValue(string value)
        {
            if (String.IsNullOrEmpty(value))
                return EnumUnit.NaN;
            if (value.EndsWith("cd/m²"))
                return EnumUnit.CandelaPerSquareMetre;

            // First suffix match wins, except that "VA" is left for VoltAmpere, so "mA" is found as
            // Ampere rather than Metre.
            foreach (EnumUnit item in Enum.GetValues(typeof(EnumUnit)))
            {
                if (value.EndsWith(UnitSymbol(item)) && !(item == EnumUnit.Ampere && value.EndsWith(UnitSymbol(EnumUnit.VoltAmpere))))
                    return item;
            }

            return EnumUnit.NaN;
        }

        /// <summary>
        /// Same suffix scan as ParseUnitFromValue, but it returns the symbol text. "%" and "cd/m²"
        /// are recognised first, and no match gives an empty string.
        /// </summary>
        public static string ParseUnitFromValueString(string value)
        {
            if (String.IsNullOrEmpty(value))
                return "";
            if (value.EndsWith("%"))
                return "%";
            if (value.EndsWith("cd/m²"))
                return "cd/m²";


            foreach (EnumUnit item in Enum.GetValues(typeof(EnumUnit)))
            {
                if (value.EndsWith(UnitSymbol(item)) && !(item == EnumUnit.Ampere && value.EndsWith(UnitSymbol(EnumUnit.VoltAmpere))))
                    return UnitSymbol(item);
            }

            return "";
        }

        /// <summary>
        /// Accepts a symbol such as "k" or a member name such as "Kilo". μ is found by its name,
        /// which is also its symbol.
        /// </summary>
        public static EnumPrefix ParsePrefix(string prefix)
        {
            if (String.IsNullOrEmpty(prefix))
                return EnumPrefix.NaN;

            object retPrefix = PrefixFromSymbol(prefix);
            if (retPrefix != null)
                return (EnumPrefix)retPrefix;

            return EnumPrefix.NaN;
        }

        /// <summary>
        /// Assumes a one-character unit: takes the second-last character as the prefix, e.g. "10kV"
        /// gives Kilo; a digit there means no prefix, and an unknown letter gives NaN.
        /// </summary>
        public static EnumPrefix ParsePrefixFromValue(string value)
        {
            try
            {
                if (String.IsNullOrEmpty(value))
                    return EnumPrefix.NaN;

                // Normalising turns "10 kV" or "10[kV]" into "10kV", so the prefix character sits
                // second from the end.
                value = NormaliseString(value);

                if (value.Length > 1)
                {
                    object retPrefix = null;
                    char last = value[value.Length - 2];
                    if (Char.IsDigit(last))
                        retPrefix = EnumPrefix.NaN;
                    else
                        retPrefix = PrefixFromSymbol(last.ToString());

                    if (retPrefix != null)
                        return (EnumPrefix)retPrefix;
                }
                return EnumPrefix.NaN;
            }
            catch
            {
                return EnumPrefix.NaN;
            }
        }

        private static string NormaliseString(string tekst)
        {
            return tekst.Replace(" ", null).Replace("[", null).Replace("(", null).Replace("]", null).Replace(")", null).
                Replace("%", null).Replace('Ω', 'Ω').Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator).
                Replace(",", System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);

        }

        /// <summary>
        /// Succeeds only when a unit suffix is found and the rest parses as a decimal, so a bare
        /// "12" returns false. The prefix is optional and stays NaN (exponent 0) when absent. For
        /// example, "1,5 kV" becomes "1,5kV", then Volt, then "1,5k" with Kilo, giving value 1.5.
        /// "10 ms" gives Second, then Milli, value 10.
        /// </summary>
        public static bool TryParse(string valueString, out decimal value, out EnumUnit unit, out EnumPrefix prefix)
        {
            value = 0;
            unit = EnumUnit.NaN;
            prefix = EnumPrefix.NaN;

            if (String.IsNullOrEmpty(valueString))
                return false;

            valueString = NormaliseString(valueString);

            bool canParse = false;
            // Tested before the enum loop because "cd/m²" is not any member's symbol.
            if (valueString.EndsWith("cd/m²"))
            {
                unit = EnumUnit.CandelaPerSquareMetre;
                valueString = valueString.Remove(valueString.Length - "cd/m²".Length);
                canParse = true;

            }
            else
            {
                foreach (EnumUnit item in Enum.GetValues(typeof(EnumUnit)))
                {
                    if (valueString.EndsWith(UnitSymbol(item)) && !(item == EnumUnit.Ampere && valueString.EndsWith(UnitSymbol(EnumUnit.VoltAmpere))))
                    {
                        unit = item;
                        valueString = valueString.Remove(valueString.Length - UnitSymbol(item).Length);
                        canParse = true;
                        break;
                    }
                }
            }
            if (canParse)
            {
                // The prefix is stripped only after the unit. So "5mm" reads as Metre then Milli,
                // while "10m" reads as Metre with no prefix.
                foreach (EnumPrefix _prefix in Enum.GetValues(typeof(EnumPrefix)))
                {
                    if (valueString.EndsWith(PrefixSymbol(_prefix)))
                    {
                        prefix = _prefix;
                        valueString = valueString.Remove(valueString.Length - PrefixSymbol(_prefix).Length);
                        canParse = true;
                        break;
                    }
                }
            }

            if (canParse)
            {
                canParse = Decimal.TryParse(valueString, out value);
            }

            return canParse;
        }


        /// <summary>
        /// Prints the rescaled number, a space, the prefix symbol (left out for NaN) and the unit
        /// symbol. Unparsable text returns defaultValue. For example, "1500 mV" to NaN with the
        /// default format gives 1500 × 10^(−3) = 1.5, printed as "1.5 V" with the culture's decimal
        /// mark.
        /// </summary>
        public static string ConvertString(string valueString, EnumPrefix newPrefix, string formatString, string defaultValue)
        {
            decimal value;
            EnumUnit unit;
            EnumPrefix oldPrefix;

            if (TryParse(valueString, out value, out unit, out oldPrefix))
            {
                if (String.IsNullOrEmpty(formatString))
                    formatString = "0.##";
                value = Convert.ToDecimal(Decimal.ToDouble(value) * Math.Pow(10, (int)oldPrefix - (int)newPrefix));
                valueString = value.ToString(formatString) + " ";
                if (newPrefix != EnumPrefix.NaN)
                    valueString += PrefixSymbol(newPrefix);
                valueString += UnitSymbol(unit);
                return valueString;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Multiplies by 10^(old − new). For example, 2.5 from Kilo to Milli gives 2.5 × 10^6 =
        /// 2500000.
        /// </summary>
        public static decimal ConvertFromTo(decimal value, EnumPrefix oldPrefix, EnumPrefix newPrefix)
        {
            value = value * (Convert.ToDecimal(Math.Pow(10, (int)oldPrefix - (int)newPrefix)));
            return value;
        }

        public static string ConvertFromTo(decimal value, EnumPrefix oldPrefix, EnumPrefix newPrefix, string formatString)
        {
            value = value * (Convert.ToDecimal(Math.Pow(10, (int)oldPrefix - (int)newPrefix)));
            return value.ToString(formatString);
        }

        /// <summary>
        /// Scales through double, then rounds halves away from zero. With equal prefixes, 0.125 at
        /// 2 places gives 0.13.
        /// </summary>
        public static decimal ConvertFromTo(decimal value, EnumPrefix oldPrefix, EnumPrefix newPrefix, int decimalPlace)
        {
            value = Convert.ToDecimal(Decimal.ToDouble(value) * (Math.Pow(10, (int)oldPrefix - (int)newPrefix)));
            return Decimal.Round(value, decimalPlace, MidpointRounding.AwayFromZero);
        }

        public static bool ParseToDefaultUnit(string valueString, out double wynik)
        {
            decimal value;
            if (ParseToDefaultUnit(valueString, out value))
            {
                wynik = Convert.ToDouble(value);
                return true;
            }
            // NaN marks failure for double callers.
            wynik = Double.NaN;
            return false;
        }

        /// <summary>
        /// Unlike TryParse, the unit is optional and not returned, and the prefix exponent is
        /// applied so the result is in base units. A leading '&gt;' is dropped once the suffixes
        /// are gone. So "&gt; 10 kV" becomes "&gt;10kV", then "&gt;10k", giving 10 × 10^3 = 10000,
        /// and "2.2 mA" gives 0.0022.
        /// </summary>
        public static bool ParseToDefaultUnit(string valueString, out decimal wynik)
        {
            valueString = NormaliseString(valueString);
            if (valueString.EndsWith("cd/m²"))
            {
                valueString = valueString.Remove(valueString.Length - "cd/m²".Length);
            }
            else
            {
                foreach (EnumUnit item in Enum.GetValues(typeof(EnumUnit)))
                {
                    if (valueString.EndsWith(UnitSymbol(item)) && !(item == EnumUnit.Ampere && valueString.EndsWith(UnitSymbol(EnumUnit.VoltAmpere))))
                    {
                        valueString = valueString.Remove(valueString.Length - UnitSymbol(item).Length);
                        break;
                    }
                }
            }
            EnumPrefix prefix = EnumPrefix.NaN;
            foreach (EnumPrefix _prefix in Enum.GetValues(typeof(EnumPrefix)))
            {
                if (valueString.EndsWith(PrefixSymbol(_prefix)))
                {
                    prefix = _prefix;
                    valueString = valueString.Remove(valueString.Length - PrefixSymbol(_prefix).Length);
                    break;
                }
            }
            valueString = valueString.TrimStart('>');

            if (Decimal.TryParse(valueString, out wynik))
            {
                wynik = Convert.ToDecimal(Decimal.ToDouble(wynik) * (Math.Pow(10, (int)prefix)));
                return true;
            }
            return false;
        }
    }
}
