/*
 * Represents a time of day as hour, minute and second, built either from integers or from an
 * "HH:mm:ss" string. Both constructors go through Initialize, which assigns and range-checks the
 * three fields. ToString writes the padded form back, and equality and hashing compare the three
 * fields. JSON conversion is handed to TimeOfDayConverter, and the properties are ignored by the
 * serializer so they are not written as separate members.
 */
using Newtonsoft.Json;
using System;
using System.Globalization;

namespace Tranquility.Net
{
    [JsonConverter(typeof(TimeOfDayConverter))]
    public class TqTimeOfDay
    {
        /// <summary>
        /// Perform a basic range test and initialize all properties
        /// </summary>
        public TqTimeOfDay(int hour = 0, int minute = 0, int second = 0)
        {
            Initialize(hour, minute, second);
        }
        /// <summary>
        /// Create a TqTimeOfDay from a "HH:mm:ss" string
        /// </summary>
        public TqTimeOfDay(string timeOfDay)
        {
            if (string.IsNullOrWhiteSpace(timeOfDay))
                throw new ArgumentException("Invalid SerTimeOfDay -- null!", nameof(timeOfDay));

            try
            {
                // Anything after the first '.' is dropped, so "08:30:15.250" parses as 08:30:15.
                // Fewer than three colon-separated parts make items[2] throw. The catch rewraps
                // that as an ArgumentException, along with parse failures and Initialize's range
                // errors.
                var withoutFraction = timeOfDay.Split('.')[0];
                var items = withoutFraction.Split(':');

                Initialize(int.Parse(items[0], CultureInfo.InvariantCulture), int.Parse(items[1], CultureInfo.InvariantCulture), int.Parse(items[2], CultureInfo.InvariantCulture));
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Invalid SerTimeOfDay", nameof(timeOfDay), ex);
            }
        }

        [JsonIgnore]
        public int Hour { get; set; }
        [JsonIgnore]
        public int Minute { get; set; }
        [JsonIgnore]
        public int Second { get; set; }

        public override string ToString()
        {
            // Each part is padded to two digits, so hour 7, minute 5, second 0 gives "07:05:00".
            return $"{Hour:00}:{Minute:00}:{Second:00}";
        }

        /// <param name="second">Optional. May not be supported, but is specified as optional on the scheduler</param>
        private void Initialize(int hour = 0, int minute = 0, int second = 0)
        {
            // Fields are assigned before the checks, so a failed check throws after the object
            // already holds the values. Hour accepts 24, while minute and second stop at 59.
            Hour = hour;
            Minute = minute;
            Second = second;

            if (Hour < 0 || Hour > 24)
                throw new ArgumentException("Invalid SerTimeOfDay -- Invalid Hour!", nameof(hour));
            if (Minute < 0 || Minute > 59)
                throw new ArgumentException("Invalid SerTimeOfDay -- Invalid Minute!", nameof(minute));
            if (Second < 0 || Second > 59)
                throw new ArgumentException("Invalid SerTimeOfDay -- Invalid Second!", nameof(second));
        }

        public bool Equals(TqTimeOfDay other)
        {
            return other != null &&
                Hour == other.Hour &&
                Minute == other.Minute &&
                Second == other.Second;
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as TqTimeOfDay);
        }

        /// <summary>
        /// Two nulls compare equal. Otherwise the result comes from Equals, which returns false
        /// when the right side is null.
        /// </summary>
        public static bool operator ==(TqTimeOfDay lhs, TqTimeOfDay rhs) => ReferenceEquals(lhs, null) ? ReferenceEquals(rhs, null) : lhs.Equals(rhs);
        public static bool operator !=(TqTimeOfDay lhs, TqTimeOfDay rhs) => !(lhs == rhs);
        public override int GetHashCode()
        {
            return (Hour, Minute, Second).GetHashCode();
        }
    }
}
