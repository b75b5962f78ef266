using System;
using System.Windows.Data;
using Localization = EagleClr.Localization;

namespace GuiClr.Conv
{
  /// <summary>
  /// IValueConverter that yields the localized text of an enum value: the string whose key is the
  /// parameter, an underscore and the value's name (e.g. "LicenseServerClass_enterprise").
  /// </summary>
  public class Enum2StringConverter : SingletonConverter<Enum2StringConverter>, IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (value == null)
      {
        return Binding.DoNothing;
      }
      return Localization.GetString(parameter + "_" + value).ToString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
