/*
 * Maps an integer count to a TimeSpan and back, with the converter parameter naming the unit: ms,
 * s, m, h or d, and seconds when it is empty. Both directions must get the same parameter for the
 * round trip to return the original count.
 */
using System;
using System.Windows.Data;

namespace GuiClr.Conv
{
  // handles various timespan formats
  public class NumberToTimeSpanConverter : SingletonConverter<NumberToTimeSpanConverter>, IValueConverter
  {
    private const string k_milliSecond = "ms";
    private const string k_second = "s";
    private const string k_minute = "m";
    private const string k_hour = "h";
    private const string k_day = "d";
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      string timeFormat = parameter as string;
      // Convert.ToInt32 accepts any convertible number or numeric string and gives 0 for null.
      // Example: 90 with "m" becomes 1 hour 30 minutes.
      int v = System.Convert.ToInt32(value);

      if (string.IsNullOrEmpty(timeFormat))
      {
        timeFormat = k_second;
      }

      switch (timeFormat)
      {
        case k_milliSecond:
          return new TimeSpan(0, 0, 0, 0, v);
        case k_second:
          return new TimeSpan(0, 0, 0, v);
        case k_minute:
          return new TimeSpan(0, 0, v, 0);
        case k_hour:
          return new TimeSpan(0, v, 0, 0);
        case k_day:
          return new TimeSpan(v, 0, 0, 0);
        default:
          // An unknown unit yields a zero span rather than an error.
          return new TimeSpan(0);
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      string timeFormat = parameter as string;
      TimeSpan timeValue = (TimeSpan)value;

      if (string.IsNullOrEmpty(timeFormat))
      {
        timeFormat = k_second;
      }

      double result = 0;

      switch (timeFormat)
      {
        case k_milliSecond:
          result = timeValue.TotalMilliseconds;
          break;

        case k_second:
          result = timeValue.TotalSeconds;
          break;

        case k_minute:
          result = timeValue.TotalMinutes;
          break;

        case k_hour:
          result = timeValue.TotalHours;
          break;

        case k_day:
          result = timeValue.TotalDays;
          break;
      }

      // The cast truncates toward zero: 90 seconds with "m" gives 1.5, returned as 1; an unknown
      // unit returns 0.
      return (int)result;
    }

  }
}
