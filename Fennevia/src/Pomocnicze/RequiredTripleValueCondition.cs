/*
 * Extends a single required-value condition to three areas. Area 1 checks against ConditionValue,
 * and areas 2 and 3 check against values that AreaLuminescenceCalculator derives from it using
 * TagName. Setting ConditionValue recomputes both derived values with whatever TagName holds at
 * that moment. If TagName is set or changed afterwards, the derived values keep the old tag's
 * result until the next recalculation.
 */
namespace Fennevia.Pomocnicze
{
    public class RequiredTripleValueCondition : RequiredValueCondition
    {
        private double _area2Value;
        private double _area3Value;

        public RequiredTripleValueCondition()
        {
        }

        public double ConditionValue
        {
            get { return _conditionValue; }
            set
            {
                // _conditionValue is set first, so the calculators read the new value as the task
                // value; it is also passed as currentEValue.
                _conditionValue = value;
                RecalculateAreaValues(value);
            }
        }

        /// <summary>
        /// The argument only feeds SecondAreaValue's currentEValue, and the first-area value always
        /// comes from ConditionValue. For example, with ConditionValue 120 and argument 90, area 2
        /// becomes 90 and area 3 becomes 30.
        /// </summary>
        public void RecalculateAreaValues(double currentFirstAreaValue)
        {
            Area2Value = AreaLuminescenceCalculator.SecondAreaValue(TagName, ConditionValue, currentFirstAreaValue);
            Area3Value = AreaLuminescenceCalculator.ThirdAreaValue(TagName, ConditionValue);
        }

        /// <summary>
        /// Area2Value and Area3Value can be overwritten directly, but the next ConditionValue
        /// assignment or RecalculateAreaValues call replaces them.
        /// </summary>
        public double Area2Value
        {
            get { return _area2Value; }
            set { _area2Value = value; }
        }

        public double Area3Value
        {
            get { return _area3Value; }
            set { _area3Value = value; }
        }

        public bool IsCorrect(double value, int area)
        {
            double areaValue = 0;
            // An area number other than 1, 2 or 3 leaves the threshold at 0.
            switch (area)
            {
                case 1:
                    {
                        areaValue = ConditionValue;
                        break;
                    }
                case 2:
                    {
                        areaValue = Area2Value;
                        break;
                    }
                case 3:
                    {
                        areaValue = Area3Value;
                        break;
                    }
            }

            // The measured value sits on the left of each comparison. Any Condition outside the
            // four ordered kinds falls through to an exact == test.
            switch (Condition)
            {
                case ConditionType.Greater:
                    {
                        if (value > areaValue)
                            return true;
                        break;
                    }
                case ConditionType.GreaterOrEqual:
                    {
                        if (value >= areaValue)
                            return true;
                        break;
                    }
                case ConditionType.Lesser:
                    {
                        if (value < areaValue)
                            return true;
                        break;
                    }
                case ConditionType.LesserOrEqual:
                    {
                        if (value <= areaValue)
                            return true;
                        break;
                    }
                default:
                    {
                        if (value == areaValue)
                            return true;
                        break;
                    }
            }
            return false;
        }
    }
}
