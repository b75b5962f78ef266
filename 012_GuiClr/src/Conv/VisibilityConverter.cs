using System;
using System.Windows;
using System.Windows.Data;

namespace GuiClr.Conv
{
  /// <summary>
  /// IValueConverter to convert a value into a visibility
  /// </summary>
  [ValueConversion(typeof(bool), typeof(Visibility))]
  public class VisibilityConverter : SingletonConverter<VisibilityConverter>, IValueConverter
  {
    /// <summary>
    /// Converts a boolean value into a visibility value.
    /// </summary>
    /// <param name="value">the bool to be converted</param>
    /// <param name="targetType"></param>
    /// <param name="parameter">optional</param>
    /// <param name="culture"></param>
    /// <returns></returns>
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      string p = parameter as string;
      // "Hidden" and "HiddenInverse" keep layout space when not visible; every other parameter
      // collapses.
      Visibility visKind = p == "Hidden" || p == "HiddenInverse" ? Visibility.Hidden : Visibility.Collapsed;
      bool inverse = p == "Inverse" || p == "HiddenInverse";

      bool visible = IsTrue_(value);
      if(inverse) { visible = !visible; }

      return visible ? Visibility.Visible : visKind;
    }

    /// <summary>
    /// A value counts as true when it is a true bool, a non-blank string, a non-empty array, or any
    /// other non-null object.
    /// </summary>
    private bool IsTrue_(object value)
    {
      if(value is bool) { return (bool)value; }
      if (value is string) { return !string.IsNullOrWhiteSpace(value as string); }
      if(value is Array) { return ((Array)value).Length > 0; }
      return value != null;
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
