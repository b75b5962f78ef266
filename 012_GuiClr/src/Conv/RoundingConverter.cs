/*
 * Rounds a bound double or float to a set precision: it scales by 1, 10 or 100, applies ceiling,
 * round or floor, then scales back. Precision and Rounding are set as properties, for example in
 * XAML, and default to Hundredth (the first enum value) and Nearest. Any other value type gives
 * null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace GuiClr.Conv
{
    public class RoundingConverter : SingletonConverter<RoundingConverter>, IValueConverter
    {
        public enum RoundOffType
        {
            Up,
            Down,
            Nearest
        }

        public enum RoundingPrecision
        {
            Hundredth,
            Tenth,
            One
        }

        public RoundingPrecision Precision { get; set; }

        /// <summary>
        /// Worked example: 2.345 with Hundredth and Up becomes 234.5, its ceiling is 235, and 235 /
        /// 100 gives 2.35.
        /// </summary>
        private double MultiplicationFactor_ {
            get {
            switch (Precision)
                {
                    case RoundingPrecision.Hundredth:
                        return 100;
                    case RoundingPrecision.Tenth:
                        return 10;
                    case RoundingPrecision.One:
                    default:
                        return 1;
                }
            }
        }

        public RoundOffType Rounding { get; set; } =  RoundOffType.Nearest;

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double desiredValue;

            switch (value) {
                case double unboxedValue:
                    desiredValue = unboxedValue;
                    break;
                // A float is widened to double, so the result is always a boxed double.
                case float f:
                    desiredValue = f;
                    break;
                default:
                    return null;
            }
            if (Rounding == RoundOffType.Up)
                return Math.Ceiling(desiredValue * MultiplicationFactor_) / MultiplicationFactor_;

            if (Rounding == RoundOffType.Nearest)
                return Math.Round(desiredValue * MultiplicationFactor_) / MultiplicationFactor_;

            // Down floors toward negative infinity: -1.25 with Tenth becomes -12.5, then -13, then
            // -1.3.
            return Math.Floor(desiredValue * MultiplicationFactor_) / MultiplicationFactor_;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
