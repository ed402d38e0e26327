/*
 * Holds a named threshold test, made of a comparison operator and a numeric value, and checks
 * whether a number passes it. The operator can be set from its ASCII text through
 * ConditionTextValue and read back in that form, or shown with Unicode symbols through
 * ConditionString. IsCorrect compares its argument with the threshold read through the virtual
 * ConditionValue, so a subclass that overrides that property changes what gets checked.
 */
using System;

namespace Fennevia.Pomocnicze
{
    public class RequiredValueCondition
    {
        public enum ConditionType { Greater, GreaterOrEqual, Lesser, LesserOrEqual, Equal };

        /// <summary>
        /// Only stored here; none of the comparisons in this class read it.
        /// </summary>
        public String TagName;
        /// <summary>
        /// The constructor writes this field directly, so an overridden ConditionValue setter is
        /// not run during construction.
        /// </summary>
        protected double _conditionValue;
        /// <summary>
        /// With the parameterless constructor this stays at its default, Greater (the first enum
        /// member), with a threshold of 0 and a null TagName.
        /// </summary>
        public ConditionType Condition;



        public RequiredValueCondition()
        {
        }

        /// <summary>
        /// ConditionTextValue is assigned before the value, and an unrecognised operator string
        /// becomes EQUAL.
        /// </summary>
        public RequiredValueCondition(String t, String ct, double cv)
        {
            TagName = t;
            ConditionTextValue = ct;
            _conditionValue = cv;
        }

        /// <summary>
        /// Getter and setter use the same ASCII symbols, so text read out sets the same operator
        /// when written back: "&gt;=" gives GreaterOrEqual, which reads back as "&gt;=", and "="
        /// falls to the default branch, giving Equal.
        /// </summary>
        public String ConditionTextValue
        {
            get
            {
                switch (Condition)
                {
                    case ConditionType.Greater:
                        {
                            return ">";
                        }
                    case ConditionType.GreaterOrEqual:
                        {
                            return ">=";
                        }
                    case ConditionType.Lesser:
                        {
                            return "<";
                        }
                    case ConditionType.LesserOrEqual:
                        {
                            return "<=";
                        }
                    default:
                        {
                            return "=";
                        }
                }
            }
            set
            {
                // Only the exact strings ">", ">=", "<" and "<=" are recognised. Anything else,
                // including null, maps to EQUAL.
                switch (value)
                {
                    case ">":
                        {
                            Condition = ConditionType.Greater;
                            break;
                        }
                    case ">=":
                        {
                            Condition = ConditionType.GreaterOrEqual;
                            break;
                        }
                    case "<":
                        {
                            Condition = ConditionType.Lesser;
                            break;
                        }
                    case "<=":
                        {
                            Condition = ConditionType.LesserOrEqual;
                            break;
                        }
                    default:
                        {
                            Condition = ConditionType.Equal;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The "≥" and "≤" symbols here are not parsed by the ConditionTextValue setter; writing
        /// one of them there would yield Equal.
        /// </summary>
        public string ConditionString
        {
            get
            {
                // Equal and any undefined enum value show as "=", matching the default branch of
                // IsCorrect.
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

        public virtual double ConditionValue
        {
            get { return _conditionValue; }
            set
            {
                _conditionValue = value;
            }
        }

        /// <summary>
        /// The argument is on the left and the threshold on the right: with Greater and a threshold
        /// of 10, IsCorrect(10) is false and IsCorrect(10.5) is true. A NaN argument or threshold
        /// makes every comparison false, so the result is false for any operator.
        /// </summary>
        public virtual bool IsCorrect(double value)
        {
            switch (Condition)
            {
                case ConditionType.Greater:
                    {
                        if (value > ConditionValue)
                            return true;
                        break;
                    }
                case ConditionType.GreaterOrEqual:
                    {
                        if (value >= ConditionValue)
                            return true;
                        break;
                    }
                case ConditionType.Lesser:
                    {
                        if (value < ConditionValue)
                            return true;
                        break;
                    }
                case ConditionType.LesserOrEqual:
                    {
                        if (value <= ConditionValue)
                            return true;
                        break;
                    }
                default:
                    {
                        // EQUAL uses exact double equality, so a computed value that differs only
                        // by rounding fails the check.
                        if (value == ConditionValue)
                            return true;
                        break;
                    }
            }
            // Reached whenever the selected case's comparison does not hold.
            return false;
        }
    }
}
