/*
 * Holds one threshold test on a number: a comparison kind, the bound ConditionValue and a tag name
 * carried alongside. IsCorrect puts the given value on the left and the bound on the right.
 * ConditionString gives the matching symbol for display. Both treat Equal, and any unnamed enum
 * value, as equality.
 */
using ComponentFactory.Krypton.Toolkit;
using System.Xml.Serialization;

namespace Fennevia.Pomocnicze
{
    public class RequiredValueCondition
    {
        private string _tagName;
        private ConditionType _condition;
        protected double _conditionValue;
        public string TagName { get { return _tagName; } set { _tagName = value; } }
        public string ConditionString
        {
            get
            {
                switch (Condition)
                {
                    case ConditionType.Greater: return ">";
                    case ConditionType.GreaterOrEqual: return "≥";
                    case ConditionType.Lesser: return "<";
                    case ConditionType.LesserOrEqual: return "≤";
                    default: return "=";
                }
            }
        }
        public enum ConditionType
        {
            Greater,
            GreaterOrEqual,
            Lesser,
            LesserOrEqual,
            Equal,
        }

        /// <summary>
        /// The fields keep their default values here, so a new instance tests value &gt; 0 until
        /// Condition and ConditionValue are set.
        /// </summary>
        public RequiredValueCondition() { }

        public ConditionType Condition { get { return _condition; } set { _condition = value; } }
        public bool IsCorrect(double value)
        {
            // Example: GreaterOrEqual with bound 5 accepts 5 and rejects 4.9. Any comparison with
            // NaN returns false. The equality branch compares the doubles exactly.
            switch (Condition)
            {
                case ConditionType.Greater:
                    if (value > ConditionValue)
                        return true;
                    break;
                case ConditionType.GreaterOrEqual:
                    if (value >= ConditionValue)
                        return true;
                    break;
                case ConditionType.Lesser:
                    if (value < ConditionValue)
                        return true;
                    break;
                case ConditionType.LesserOrEqual:
                    if (value <= ConditionValue)
                        return true;
                    break;
                default:
                    if (value == ConditionValue)
                        return true;
                    break;
            }
            return false;
        }
        
        public double ConditionValue { get { return _conditionValue; } set { _conditionValue = value; } }
    }
}
