using System;
using System.Linq;
using System.Text;
using System.Windows.Data;
using EagleClr;


namespace GuiClr.Conv
{
  #region class TimeSpanConverter

  ///<summary>
  /// IValueConverter to format a TimeSpan as a string
  ///</summary>
  [ValueConversion(typeof(TimeSpan), typeof(string))]
  public class TimeSpanConverter : SingletonConverter<TimeSpanConverter>, IValueConverter
  {
    /// <summary>
    /// Converts from a time span to a formatted string
    /// </summary>
    /// <param name="value">the time span to be converted</param>
    /// <param name="targetType"></param>
    /// <param name="parameter">optional</param>
    /// <param name="culture"></param>
    /// <returns></returns>
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      string strValue = parameter as string;
      // This is a localization key, not display text. The long form is the default, and "short"
      // (any case) picks the short key.
      string elasped = "TimeSpanConverterLongString";
      if(strValue != null)
      {
        if(strValue.ToLower() == "short")
        {
          elasped = "TimeSpanConverterShortString";
        }
      }
      if (value is TimeSpan)
      {
        TimeSpan time = (TimeSpan)value;
        if (strValue != null && string.Equals(strValue, "seconds", StringComparison.OrdinalIgnoreCase))
        { return time.TotalSeconds.ToString("00"); }
        if(strValue != null && strValue.ToLower() == "milliseconds")
        { return time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00") + "." + time.Milliseconds.ToString("000"); }
        // Spans of a day or more use a key with four placeholders, filled in the order days,
        // hours, minutes, seconds. Shorter spans use three: hours, minutes, seconds.
        if (time.Days >= 1)
        {
          elasped = strValue != null && strValue.ToLower() == "short" ? "TimeSpanConverterDayShortString" : "TimeSpanConverterDayLongString"; 
          return EagleClr.Localization.GetString(elasped) % time.Days % time.Hours % time.Minutes % time.Seconds;
        }
        else
        {
          return EagleClr.Localization.GetString(elasped) % time.Hours % time.Minutes % time.Seconds;
        }
      }

      return null;
    }

    /// <summary>
    /// Converting back is not supported.
    /// </summary>
    /// <param name="value">the formatted string</param>
    /// <param name="targetType"></param>
    /// <param name="parameter">optional</param>
    /// <param name="culture"></param>
    /// <returns></returns>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      return null;
    }
  }


  #endregion
}
