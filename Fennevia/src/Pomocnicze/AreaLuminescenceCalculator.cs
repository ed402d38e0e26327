/*
 * Maps a task illuminance value to the reduced values for the second and third areas, but only for
 * the tag "ROW_AverageE". Any other tag gets the first-area value back unchanged for both areas.
 * SecondAreaValue takes the current value as a third argument because it returns that value for
 * every first-area value below 200.
 */
using System;

namespace Fennevia.Pomocnicze
{
    public static class AreaLuminescenceCalculator
    {
        public static double SecondAreaValue(String tagName, double firstAreaValue, double currentEValue)
        {
            if (tagName == "ROW_AverageE")
            {
                // Tiers are checked from the top down, so each value stops at the first bound it
                // reaches: 400 returns 200, and 160 returns currentEValue.
                if (firstAreaValue >= 750)
                    return 500;
                else if (firstAreaValue >= 500)
                    return 300;
                else if (firstAreaValue >= 300)
                    return 200;
                else if (firstAreaValue >= 200)
                    return 150;
                else if (firstAreaValue >= 150)
                    return currentEValue;
                else if (firstAreaValue >= 100) //non-normative value but allowed
                    return currentEValue;
                else                           //non-normative value but allowed
                    return currentEValue;
            }
            else
            {
                return firstAreaValue;
            }
        }

        public static double ThirdAreaValue(String tagName, double firstAreaValue)
        {
            if (tagName == "ROW_AverageE")
            {
                // Uses the same top-down tiers as above: 400 returns 75 and 120 returns 30.
                // Anything below 100, including zero and negative values, returns 20.
                if (firstAreaValue >= 750)
                    return 150;
                else if (firstAreaValue >= 500)
                    return 100;
                else if (firstAreaValue >= 300)
                    return 75;
                else if (firstAreaValue >= 200)
                    return 75;
                else if (firstAreaValue >= 150)
                    return 50;
                else if (firstAreaValue >= 100) //non-normative value but allowed
                    return 30;
                else                           //non-normative value but allowed
                    return 20;
            }
            else
            {
                return firstAreaValue;
            }
        }
    }
}
