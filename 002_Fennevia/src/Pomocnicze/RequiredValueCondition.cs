using System;

namespace Fennevia.Pomocnicze
{
    public class RequiredValueCondition
    {
        public enum Conditions { MORE, MORE_OR_EQUAL, LESS, LESS_OR_EQUAL, EQUAL };

        public String TagName;
        protected double _conditionValue;
        public Conditions Condition;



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

        public String ConditionTextValue
        {
            get
            {
                switch (Condition)
                {
                    case Conditions.MORE:
                        {
                            return ">";
                        }
                    case Conditions.MORE_OR_EQUAL:
                        {
                            return ">=";
                        }
                    case Conditions.LESS:
                        {
                            return "<";
                        }
                    case Conditions.LESS_OR_EQUAL:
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
                            Condition = Conditions.MORE;
                            break;
                        }
                    case ">=":
                        {
                            Condition = Conditions.MORE_OR_EQUAL;
                            break;
                        }
                    case "<":
                        {
                            Condition = Conditions.LESS;
                            break;
                        }
                    case "<=":
                        {
                            Condition = Conditions.LESS_OR_EQUAL;
                            break;
                        }
                    default:
                        {
                            Condition = Conditions.EQUAL;
                            break;
                        }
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

        public virtual bool IsCorrect(double value)
        {
            switch (Condition)
            {
                case Conditions.MORE:
                    {
                        if (value > ConditionValue)
                            return true;
                        break;
                    }
                case Conditions.MORE_OR_EQUAL:
                    {
                        if (value >= ConditionValue)
                            return true;
                        break;
                    }
                case Conditions.LESS:
                    {
                        if (value < ConditionValue)
                            return true;
                        break;
                    }
                case Conditions.LESS_OR_EQUAL:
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
            return false;
        }
    }
}
