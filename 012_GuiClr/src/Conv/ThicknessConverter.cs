/*
 * Turns a number into a Thickness on the side named by the parameter, or on all four sides when
 * the parameter is anything else; conversion back is not supported.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace GuiClr.Conv
{
  [ValueConversion(typeof(double), typeof(Thickness))]
  public class ThicknessConverter : SingletonConverter<ThicknessConverter>, IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      string p = parameter as string;
      double x = 0;
      if (value != null)
      {
        // A null value or text that does not parse leaves x at 0. Example: 5 with "Top" gives
        // 0,5,0,0.
        double.TryParse(value.ToString(), out x);
      }
      switch (p)
      {
        case "Left":
          return new Thickness(x, 0, 0, 0);
        case "Top":
          return new Thickness(0, x, 0, 0);
        case "Right":
          return new Thickness(0, 0, x, 0);
        case "Bottom":
          return new Thickness(0, 0, 0, x);
      }
      return new Thickness(x);
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      return null;
    }
  }
}
