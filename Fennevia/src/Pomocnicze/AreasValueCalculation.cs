/*
 * Three standalone static step functions turn an input value into derived area values. None of
 * them keeps state or calls the others.
 */
namespace Fennevia.Pomocnicze
{
    class AreasValueCalculation
    {
        public static double calculateArea2(double value)
        {
            double value2 =0;
            // At 200 and above, these are the same tiers as
            // AreaLuminescenceCalculator.SecondAreaValue. Below 200 the input is returned as is,
            // so 180 gives 180.
            if (value >= 750)
            {
                value2 = 500;
            }
            else if (value >= 500)
            {
                value2 = 300;
            }
            else if (value >= 300)
            {
                value2 = 200;
            }
            else if (value >= 200)
            {
                value2 = 150;
            }
            else
            {
                value2 = value;
            }
            return value2;
        }

        public static double calculateArea3(double value)
        {
            double value3 = 0;
                // Zero and negative inputs give 1 rather than a fraction, while 450 gives 150.
                if (value > 0)
                {
                    value3 = value / 3;
                }
                else
                {
                    value3 = 1;
                }
            return value3;
        }

        //surowe elementy do obliczenia EXT.
        public static double calculateArea2Ext(double value)
        {
            double value2 = 0;
            // The bands leave gaps. 120 matches no branch and, like anything under 50, falls
            // through to 0, while 100 itself still gives 20.
            if (value >= 500)
            {
                value2 = 100;
            }
            else if (value >= 300)
            {
                value2 = 75;
            }
            else if (value >= 200)
            {
                value2 = 50;
            }
            else if (value >= 150)
            {
                value2 = 30;
            }
            else if (value >= 50 && value <= 100)
            {
                value2 = 20;
            }
            else
            {
                value2 = 0;
            }
            return value2;
        }
    }
}
