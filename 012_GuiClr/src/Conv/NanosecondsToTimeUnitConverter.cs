/*
 * Converts a nanosecond count to a whole number of hours, minutes, seconds or milliseconds named
 * by the parameter, and converts such a count back to nanoseconds. Both directions parse the
 * value's text as a double and match the unit name case-insensitively. A null value in Convert,
 * unparsable text or an unknown unit give the int 0.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace GuiClr.Conv
{
    [ValueConversion(typeof(Int32), typeof(Int32))]
    public class NanosecondsToTimeUnitConverter : SingletonConverter<NanosecondsToTimeUnitConverter>, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string timeParam = parameter.ToString();
            int result = 0;

            //Parse the incoming value... eg: "1000000000"
            double nanosecondDoubleValue;

            if (string.IsNullOrEmpty(timeParam) || value == null || !double.TryParse(value.ToString(), out nanosecondDoubleValue))
            {
                return result; //default int (0)
            }

            // Convert the value in nanoseconds to a timespan
            TimeSpan timespan = TimeSpan.FromSeconds(nanosecondDoubleValue / 1000000000);

            // Lowercasing lets "Seconds" and "SECONDS" match the cases below.
            timeParam = timeParam.ToLower();

            switch (timeParam)
            {
                case "hours":
                    result = (int)Math.Round(timespan.TotalHours);
                    break;
                case "minutes":
                    result = (int)Math.Round(timespan.TotalMinutes);
                    break;
                case "seconds":
                    // Math.Round rounds midpoints to even before the cast: 2,500,000,000 ns is 2.5
                    // seconds and gives 2, while 3,500,000,000 ns gives 4.
                    result = (int)Math.Round(timespan.TotalSeconds);
                    break;
                case "milliseconds":
                    result = (int)Math.Round(timespan.TotalMilliseconds);
                    break;
                default:
                    return result; //default int (0)
            }

            // Return the value in the requested time unit.
            return result;
        }

        /// <summary>
        /// On success returns an unrounded double of nanoseconds, while failures return the int 0;
        /// e.g. "1.5" with "hours" is 5400 seconds, so 5.4e12, and 0.25 with "milliseconds" gives
        /// 250000.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string timeParam = parameter.ToString();
            int result = 0;

            //Parse the incoming value... eg: "1"
            double doubleValue;

            if (string.IsNullOrEmpty(timeParam) || !double.TryParse(value.ToString(), out doubleValue))
            {
                return result; //default int (0)
            }

            timeParam = timeParam.ToLower();
            TimeSpan timespan;

            switch (timeParam)
            {
                case "hours":
                    timespan = TimeSpan.FromHours(doubleValue);
                    break;
                case "minutes":
                    timespan = TimeSpan.FromMinutes(doubleValue);
                    break;
                case "seconds":
                    timespan = TimeSpan.FromSeconds(doubleValue);
                    break;
                case "milliseconds":
                    timespan = TimeSpan.FromMilliseconds(doubleValue);
                    break;
                default:
                    return result; //default int (0)
            }

            //Convert the incoming timespan units to nanoseconds
            return timespan.TotalSeconds * 1000000000;
        }
    }
}
