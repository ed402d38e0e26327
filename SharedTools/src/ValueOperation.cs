/*
 * Turns a measurement string such as "2,5 kΩ" or "-10mA" into a base-unit number and a unit text,
 * returning false when no usable value results. The text is normalised and split into a number and
 * a suffix. The suffix's last character, or "VA", is taken as the unit, and the remaining
 * characters are read as a prefix multiplier.
 */
using System;
using System.Globalization;

public class ValueOperation
{
    public static bool DajWartoscWJednostcePodstawowej(string wartosc, out double liczba, out string jednostka)
    {
        try
        {
            // Empty input gives Double.Epsilon and "---" gives NaN, both returning false. "OFL",
            // "∞" or the culture's infinity text give positive infinity and return true.
            if (wartosc == null || wartosc.Length == 0) { liczba = Double.Epsilon; jednostka = ""; return false; }
            if (wartosc.Trim() == "---") { liczba = Double.NaN; jednostka = ""; return false; }
            if (wartosc.IndexOf("OFL") > -1  || wartosc.IndexOf("∞") > -1 || wartosc.IndexOf(Double.PositiveInfinity.ToString()) > -1) { liczba = Double.PositiveInfinity; jednostka = ""; return true; }
            double mnoznik = 1;
            jednostka = "";

            // korekta zapisu omów
            wartosc = wartosc.Replace("Ohm", "Ω");
            wartosc = wartosc.Replace("Ω", "Ω");
            // korekta znaków
            wartosc = wartosc.Replace("+", "");
            // A minus sign anywhere makes the result negative, and every '-' is then removed.
            bool ujemna = wartosc.IndexOf('-') > -1;
            wartosc = wartosc.Replace("-", "");
            wartosc = wartosc.Replace(">", "");
            wartosc = wartosc.Replace("<", "");

            wartosc = wartosc.Trim();



            // Without a space, the code tries splitting before the last 0, 1 or 2 characters until
            // the left part parses. "10kV" fails whole and as "10k V", then becomes "10 kV".
            for (int i = 0; i < 3; i++)
            {
                if (wartosc.IndexOf(' ') == -1)
                {
                    string wartoscTeTmp = wartosc;
                    double d;
                    if (i > 0)
                        wartoscTeTmp = wartosc.Insert(wartosc.Length - i, " ");
                    if (Double.TryParse(wartoscTeTmp.Split(' ')[0].Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator).Replace(",", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator), out d))
                    {
                        wartosc = wartoscTeTmp;
                        break;
                    }
                }
                else
                    break;
            }

            string[] tablica = wartosc.Split(' ');
            string lTmp = "0";
            string mTmp = "";
            if (tablica.Length >= 1)
                lTmp = tablica[0].Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator).Replace(",", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
            if (tablica.Length >= 2)
                mTmp = tablica[1];
            // A number that does not parse counts as 0 rather than causing failure.
            if (!Double.TryParse(lTmp, out liczba))
                liczba = 0;


            if (mTmp.Length > 0)
            {
                // Only the last character is matched, except that a trailing "VA" is taken whole;
                // "mVA" gives the unit "VA" and leaves "m" as the prefix text.
                switch (mTmp.EndsWith("VA") ? "VA" : mTmp[mTmp.Length - 1].ToString())
                {
                    case "A":
                        jednostka = "A";
                        break;
                    case "V":
                        jednostka = "V";
                        break;
                    case "VA":
                        jednostka = "VA";
                        break;
                    case "Ω":
                        jednostka = "Ω";
                        break;
                    case "s":
                        jednostka = "s";
                        break;
                    default:
                        break;
                }
                if (jednostka.Length > 0)
                    mTmp = mTmp.Replace(jednostka, "");
                // Whatever is left after removing the unit must be exactly one prefix letter;
                // anything else multiplies by 1. For example, "5 Hz" keeps 5 with an empty unit.
                switch (mTmp)
                {
                    case "p":
                        mnoznik = Math.Pow(10, -12);
                        break;
                    case "n":
                        mnoznik = Math.Pow(10, -9);
                        break;
                    case "μ":
                        mnoznik = Math.Pow(10, -6);
                        break;
                    case "m":
                        mnoznik = Math.Pow(10, -3);
                        break;
                    case "k":
                        mnoznik = Math.Pow(10, 3);
                        break;
                    case "M":
                        mnoznik = Math.Pow(10, 6);
                        break;
                    case "G":
                        mnoznik = Math.Pow(10, 9);
                        break;
                    default:
                        mnoznik = Math.Pow(10, 0);
                        break;
                }
            }
            // Example: "2,5 kΩ" gives 2.5 × 1000 = 2500 with unit "Ω", and "-10mA" gives −0.01
            // with unit "A".
            liczba = liczba * mnoznik;
            if (ujemna)
                liczba = -liczba;
            // A product that overflows double, e.g. 1e300 with prefix G, gives 0 and false.
            if (double.IsInfinity(liczba))
            {
                liczba = 0;
                jednostka = "";
                return false;
            }
            return true;
        }
        catch
        {
            // Any exception ends in 0, an empty unit and false.
            liczba = 0;
            jednostka = "";
            return false;
        }
    }

}
