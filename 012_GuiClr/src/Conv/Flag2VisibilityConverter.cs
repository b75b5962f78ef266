using System;
using System.Windows;
using System.Windows.Data;

namespace GuiClr.Conv
{
  /// <summary>
  /// IValueConverter to show an element when the flag given as parameter is set
  /// </summary>
  public class Flag2VisibilityConverter : SingletonConverter<Flag2VisibilityConverter>, IValueConverter
  {
    /// <summary>
    /// Converts a flags value into a visibility value.
    /// </summary>
    /// <param name="value">the flags to be converted</param>
    /// <param name="targetType"></param>
    /// <param name="parameter">the flag to test</param>
    /// <param name="culture"></param>
    /// <returns></returns>
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      long selectedBits;
      long enumValue;
      // A null value throws. The ulong branch below is needed because unboxing ulong as long would
      // throw.
      if (value.GetType().IsEnum && Enum.GetUnderlyingType(value.GetType()) == typeof(long))
      {
        selectedBits = (long)value;
        enumValue = (long)Enum.Parse(value.GetType(), parameter as string);
      }
      else if (Enum.GetUnderlyingType(value.GetType()) == typeof(ulong))
      {
        ulong uselectedBits = (ulong)value;
        ulong uenumValue = (ulong)Enum.Parse(value.GetType(), parameter as string);
        if ((uselectedBits & uenumValue) > 0)
        {
          return Visibility.Visible;
        }
        else
        {
          return Visibility.Collapsed;
        }
      }
      else
      {
        string t = parameter as string;
        // This also accepts a non-string parameter, such as an enum member, by using its name.
        if (t == null) { t = parameter.ToString(); }
        selectedBits = (int)value;
        enumValue = (int)Enum.Parse(value.GetType(), t);
      }
      // This is visible when any bit is shared. Int-backed and long-backed enums are supported,
      // and other underlying types throw on unboxing.
      if ((selectedBits & enumValue) > 0)
      {
        return Visibility.Visible;
      }
      else
      {
        return Visibility.Collapsed;
      }
    }

    /// <summary>
    /// Converts from visible back to bool. This is not meaningful and therefore not supported.
    /// </summary>
    /// <param name="value">the visibility to be converted</param>
    /// <param name="targetType"></param>
    /// <param name="parameter">optional</param>
    /// <param name="culture"></param>
    /// <returns></returns>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      return null;
    }
  }
}
