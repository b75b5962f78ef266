using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace GuiClr.Conv
{
  /// <summary>
  /// IValueConverter to show an element when the enum value is the member given as parameter
  /// (by name, or the member itself as VisiEnumBinding passes it).
  /// </summary>
  public class Enum2VisibilityConverter : SingletonConverter<Enum2VisibilityConverter>, IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      object member = Enum.Parse(value.GetType(), parameter as string ?? parameter.ToString());
      return value.Equals(member) ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Converting a visibility back to an enum member is not meaningful and therefore not supported.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return null;
    }
  }
}
